/*
 * Tests MainWindow by driving it directly: each test builds small PDFs with PdfPig in its own
 * temporary folder, sets the window's fields as the browse buttons would, then runs listing or
 * extraction on the test's thread. A listing ends when the thread in
 * c3e1be8c267f41498e82fa3180d903f1d stops, so helpers pump window messages until then. Extraction
 * runs in place with a timer closing any message box, so no call waits on a user. Assertions check
 * the tree's node texts, the files written under the output folder, and that the window stays
 * open.
 */
namespace EMLConverterWizard.Tests
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Linq;
	using System.Threading;
	using System.Windows.Forms;
	using Timer = System.Windows.Forms.Timer;
	using UglyToad.PdfPig.Core;
	using UglyToad.PdfPig.Writer;
	using Xunit;

	public class MainWindowTests : IDisposable
	{
		/// <summary>
		/// xUnit creates a new instance for each test, so each test gets its own folder, and
		/// Dispose deletes it with everything in it.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

		public MainWindowTests()
		{
			Directory.CreateDirectory(this.folder);
		}

		public void Dispose()
		{
			Directory.Delete(this.folder, true);
		}

		/// <summary>
		/// Writes a one-page PDF holding the given number of JPEG images.
		/// </summary>
		private string Pdf(string name, int images)
		{
			string path = Path.Combine(this.folder, name);
			// Names such as "source/sub/inner.pdf" need their subfolders made first.
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			PdfDocumentBuilder builder = new PdfDocumentBuilder();
			PdfPageBuilder page = builder.AddPage(200, 200);
			for(int i = 0; i < images; i++)
			{
				// The 8 by 8 bitmap is saved as JPEG, so each embedded image is JPEG data and the
				// extracted files can be checked for the FF D8 start.
				using(Bitmap bitmap = new Bitmap(8, 8))
				using(MemoryStream jpeg = new MemoryStream())
				{
					bitmap.Save(jpeg, ImageFormat.Jpeg);
					// Image i covers x 10 to 40 and y 10+40i to 40+40i, so i = 1 sits at 50 to 80,
					// and images never overlap.
					page.AddJpeg(jpeg.ToArray(), new PdfRectangle(10, 10 + 40 * i, 40, 40 + 40 * i));
				}
			}
			File.WriteAllBytes(path, builder.Build());
			return path;
		}

		private static MainWindow Window()
		{
			MainWindow window = new MainWindow();
			// Shown so the form has a window handle before any listing or message pumping.
			window.Show();
			return window;
		}

		/// <summary>
		/// Lists a folder as the folder browse does once the dialog is answered.
		/// </summary>
		private static void ListFolder(MainWindow window, string source)
		{
			// Set to false here, and to true in the chosen-files test, before listing.
			window.cb9f984267850349851104f4265872cc2 = false;
			window.strSourceDirectory = source;
			window.c3fc0eeb4382928170fe2236d79f45f87 = source;
			window.ce27f9488f607e33b39f3ba56a970ff1f.Text = source;
			List(window);
		}

		/// <summary>
		/// Starts a listing as the browse buttons do and pumps the window's messages until it ends.
		/// </summary>
		private static void List(MainWindow window)
		{
			window.StartListing();
			// The loop keeps running this thread's messages, so the test goes on only after the
			// listing has ended.
			while(window.c3e1be8c267f41498e82fa3180d903f1d.IsAlive)
			{
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Runs action on the test's thread, closing each message box it shows.
		/// </summary>
		private static void CloseMessageBoxes(Action action)
		{
			using(Timer timer = new Timer())
			{
				timer.Interval = 100;
				// A Windows Forms timer ticks through the message loop, which a modal box keeps
				// running while action is blocked; the 100 ms ticks close every open form except
				// the MainWindow.
				timer.Tick += (sender, e) =>
				{
					// ToArray copies the forms first, because closing one changes
					// Application.OpenForms while it is being walked.
					foreach(Form form in Application.OpenForms.Cast<Form>().Where(f => !(f is MainWindow)).ToArray())
					{
						form.Close();
					}
				};
				timer.Start();
				action();
			}
		}

		/// <summary>
		/// Fills the Extract handler's list from the tree and runs ExtractImages into output.
		/// </summary>
		private static void Extract(MainWindow window, string output)
		{
			Directory.CreateDirectory(output);
			window.c403b5e8c81a50f9da8e6bea2c1090648.Text = output;
			window.AddPdfFiles(window.caae8482a45431ab373b785c92aad3efe.Nodes);
			CloseMessageBoxes(window.ExtractImages);
		}

		private static string[] Texts(TreeNode node)
		{
			return node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
		}

		[Fact]
		public void StartsAsTrialWithRegisterAndBuyShown()
		{
			using(MainWindow window = new MainWindow())
			{
				Assert.True(window.ca3a4552966fd93c4824bd9440d99de42);
				Assert.True(window.menuRegister.Visible);
				Assert.True(window.menuBuy.Visible);
			}
		}

		[Fact]
		public void ListsTheFoldersPdfsWithTheirImageCounts()
		{
			string source = Path.Combine(this.folder, "source");
			this.Pdf("source/one.pdf", 1);
			this.Pdf("source/two.pdf", 2);
			this.Pdf("source/none.pdf", 0);
			this.Pdf("source/sub/inner.pdf", 1);
			File.WriteAllText(Path.Combine(source, "notes.txt"), "text");
			Directory.CreateDirectory(Path.Combine(source, "empty"));
			File.WriteAllText(Path.Combine(source, "empty", "notes.txt"), "text");
			using(MainWindow window = Window())
			{
				ListFolder(window, source);

				TreeNode machine = window.caae8482a45431ab373b785c92aad3efe.Nodes[0];
				Assert.Equal(Environment.MachineName, machine.Text);
				Assert.Equal(new[] {source}, Texts(machine));
				// Entries are sorted, with the folder "sub" among the files. none.pdf has no
				// count, and 1 and 2 give "image" and "images". notes.txt and "empty", which holds
				// no PDF, are not listed.
				Assert.Equal(new[] {"none.pdf", "one.pdf  (image left: 1 image)", "sub", "two.pdf  (image left: 2 images)"}, Texts(machine.Nodes[0]));
				Assert.Equal(new[] {"inner.pdf  (image left: 1 image)"}, Texts(machine.Nodes[0].Nodes[2]));
				Assert.False(window.cab2b29cb72c5c92770a94513a3f8d13f.Visible);
				Assert.False(window.c9ad868f2b1119eaceed67e47385fb86c.Visible);
			}
		}

		[Fact]
		public void ListsChosenFilesUnderTheirFolder()
		{
			string file = this.Pdf("chosen/two.pdf", 2);
			using(MainWindow window = Window())
			{
				window.cb9f984267850349851104f4265872cc2 = true;
				window.c11b1f14661dc45f6585b2a2023b5482f.FileName = file;
				List(window);

				TreeNode machine = window.caae8482a45431ab373b785c92aad3efe.Nodes[0];
				Assert.Equal(new[] {Path.GetDirectoryName(file)}, Texts(machine));
				Assert.Equal(new[] {"two.pdf  (image left: 2 images)"}, Texts(machine.Nodes[0]));
			}
		}

		[Fact]
		public void ExtractsTheListedPdfsIntoAMirroredFolderWithinTheTrial()
		{
			string source = Path.Combine(this.folder, "source");
			string output = Path.Combine(this.folder, "output");
			this.Pdf("source/a.pdf", 2);
			this.Pdf("source/b.pdf", 0);
			foreach(string name in new[] {"c", "d", "e", "f"})
			{
				this.Pdf("source/" + name + ".pdf", 1);
			}
			this.Pdf("source/sub/inner.pdf", 1);
			using(MainWindow window = Window())
			{
				ListFolder(window, source);
				Extract(window, output);
			}

			string[] written = Directory.GetFiles(output, "*", SearchOption.AllDirectories);
			// Each listed PDF with images gets a folder named after the PDF under output/source
			// with a single 0.JPEG. a.pdf has two images but gets only one file, and f.pdf gets
			// none.
			string[] expected = new[] {"a.pdf", "c.pdf", "d.pdf", "e.pdf", "sub/inner.pdf"}
				.Select(name => Path.Combine(output, "source", name, "0.JPEG")).ToArray();
			Assert.Equal(expected.OrderBy(f => f), written.OrderBy(f => f));
			Assert.All(written, file => Assert.Equal(new byte[] {0xFF, 0xD8}, File.ReadAllBytes(file).Take(2)));
			Assert.False(Directory.Exists(Path.Combine(output, "source", "b.pdf")));
		}

		[Fact]
		public void StopEndsTheExtractionBeforeAnyFileIsWritten()
		{
			string source = Path.Combine(this.folder, "source");
			string output = Path.Combine(this.folder, "output");
			this.Pdf("source/one.pdf", 1);
			using(MainWindow window = Window())
			{
				ListFolder(window, source);
				// Stop is clicked before extraction starts, and the test expects the output folder
				// to stay empty.
				window.btnStop.PerformClick();
				Extract(window, output);
			}

			Assert.Empty(Directory.GetFileSystemEntries(output));
		}

		[Fact]
		public void ClosingIsRefusedWhileTheWorkerRunsAndWithoutAYes()
		{
			using(ManualResetEvent release = new ManualResetEvent(false))
			using(MainWindow window = Window())
			{
				Thread worker = new Thread(() => release.WaitOne());
				worker.Start();
				// The worker is blocked on release, so the thread field reports a live worker when
				// Close is called.
				window.c3e1be8c267f41498e82fa3180d903f1d = worker;
				CloseMessageBoxes(window.Close);
				Assert.False(window.IsDisposed);
				release.Set();
				Assert.True(worker.Join(5000));

				// With the worker ended, Close still leaves the window open, because the timer
				// closes the question box without a Yes.
				CloseMessageBoxes(window.Close);
				Assert.False(window.IsDisposed);
			}
		}
	}
}
