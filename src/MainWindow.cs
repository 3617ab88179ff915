/*
 * Lists PDF files in a tree and extracts their embedded images to JPEG-named files through
 * Aspose's PdfExtractor. Choosing a source calls StartListing, which runs FillTree on a worker
 * thread. FillTree and ChildRead add each node through AddNode with Invoke and read the new node
 * back from the shared field cb623e19a18dbf94c324e5654d8625f01. btnExtract_Click gathers the PDF
 * paths from node tags with AddPdfFiles and runs ExtractImages on another worker thread, which
 * mirrors the source folders under the output folder and passes each file to ReadFolderStructure.
 * btnStop_Click sets two flags that the loops poll, and a third flag, set by CheckRegistration,
 * limits listing and extraction.
 */
namespace EMLConverterWizard
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Threading;
	using System.Diagnostics;
	using System.Windows.Forms;
	using System.Security.Permissions;
	using Aspose.Pdf;
	using Aspose.Pdf.Facades;
	
	public partial class MainWindow : System.Windows.Forms.Form
	{
		/// <summary>
		/// Signature of AddNode, so worker threads can pass it to Control.Invoke together with an
		/// object array of its four arguments.
		/// </summary>
		public delegate void Add(TreeNode parentNode, string strSource, int iImage, int iSelectedImage);
		/// <summary>
		/// Signature of threadLoopCompleted, used when it has to re-invoke itself on the UI thread.
		/// </summary>
		public delegate void ThreadLoopCompleted();

		/// <summary>
		/// Shared between AddNode on the UI thread, which writes it, and the listing thread, which
		/// reads it right after each Invoke to set the node's Tag or to use it as the next parent.
		/// </summary>
		internal TreeNode cb623e19a18dbf94c324e5654d8625f01;
		/// <summary>
		/// Worker thread last started, either by StartListing or by btnExtract_Click;
		/// MainWindow_Closing checks whether it is still alive.
		/// </summary>
		internal Thread c3e1be8c267f41498e82fa3180d903f1d;
		/// <summary>
		/// Set true by CheckRegistration. While true, the Register and Buy menu items show, a file
		/// list is cut to five entries, extraction stops at a folder count of five, and one image
		/// is written per PDF.
		/// </summary>
		internal bool ca3a4552966fd93c4824bd9440d99de42;
		/// <summary>
		/// Stop flag set by btnStop_Click and cleared by btnExtract_Click; ExtractImages and
		/// ReadFolderStructure check it between files.
		/// </summary>
		internal bool c39e1a3ebefea29745f918ae62dc1451c;
		/// <summary>
		/// Second stop flag, checked inside the image loops and the tree listing; btnExtract_Click,
		/// StartListing and threadLoopCompleted clear it.
		/// </summary>
		internal bool c2be346352776a1c2ad91b8de292af896;
		/// <summary>
		/// True after files were chosen and false after a folder was chosen; FillTree reads it to
		/// pick which tree it builds.
		/// </summary>
		internal bool cb9f984267850349851104f4265872cc2;
		/// <summary>
		/// Root of the source. It is set by the folder browser or by FillTree from the first chosen
		/// file, and ExtractImages recomputes it per file while c3fc0eeb4382928170fe2236d79f45f87
		/// is empty.
		/// </summary>
		internal string strSourceDirectory = string.Empty;
		/// <summary>
		/// Holds the browsed source folder and stays empty until a folder is browsed; while it is
		/// empty, ExtractImages derives the root from each file.
		/// </summary>
		internal string c3fc0eeb4382928170fe2236d79f45f87 = string.Empty;
		/// <summary>
		/// PDF paths in tree order, refilled by AddPdfFiles before each extraction.
		/// </summary>
		internal ArrayList srcMboxFiles = new ArrayList();
		/// <summary>
		/// Shortened folder text that ShowProgress puts on the status line; ExtractImages sets it
		/// per file.
		/// </summary>
		internal string ca3c8673a823630e54ea1bbb10f7fe11a;
		/// <summary>
		/// Set to the first chosen file's path by FillTree; threadLoopCompleted overwrites it with
		/// the first node's FullPath, or with strSourceDirectory when the tree is empty.
		/// </summary>
		internal string ceb6b55ea899778effdc8eec3a5557092;
		/// <summary>
		/// Title passed to the message boxes.
		/// </summary>
		internal string cf72c40884e854be08bc72b3c4e3337eb = string.Empty;
		/// <summary>
		/// Argument passed to the process that menuRegister_Click starts.
		/// </summary>
		internal string c7521443ad21fb57478e5961e2881827e = string.Empty;

		public MainWindow()
		{
			InitializeComponent();
			// The flag is set before UpdateLicenseState reads it, so the menus match it from the
			// first show.
			CheckRegistration();
			UpdateLicenseState();
		}

		/// <summary>
		/// The registration record is kept by the outside registration program that menuRegister_Click
		/// starts; this copy holds none, so it runs as a trial.
		/// </summary>
		private void CheckRegistration()
		{
			this.ca3a4552966fd93c4824bd9440d99de42 = true;
		}

		/// <summary>
		/// Called again by menuRegister_Click after the registration process exits, so the menus
		/// follow a changed flag.
		/// </summary>
		private void UpdateLicenseState()
		{
			this.menuRegister.Visible = this.ca3a4552966fd93c4824bd9440d99de42;
			this.menuBuy.Visible = this.ca3a4552966fd93c4824bd9440d99de42;
		}

		/// <summary>
		/// Shows the folder being extracted and the number of the file in it on the status line.
		/// </summary>
		private void ShowProgress(int num)
		{
			// Called from the extraction thread, so it re-invokes itself on the UI thread before
			// touching the label.
			if(this.caa16abfadb44d8301dde24c4b79d6a7a.InvokeRequired == true)
			{
				this.Invoke(new Action<int>(this.ShowProgress), num);
				return;
			}
			// The count is shown one-based: num 0 ends the text in ": 1".
			this.caa16abfadb44d8301dde24c4b79d6a7a.Text = this.ca3c8673a823630e54ea1bbb10f7fe11a + " : " + (num + 1);
		}

		private void RestoreWindow()
		{
			// Called from the extraction thread at the end of a run, so it re-invokes on the UI
			// thread before changing the window state.
			if(this.InvokeRequired == true)
			{
				this.Invoke(new MethodInvoker(this.RestoreWindow));
				return;
			}
			if(this.WindowState == FormWindowState.Minimized)
			{
				this.WindowState = FormWindowState.Normal;
			}
			this.Activate();
		}

		/// <summary>
		/// A message box owned by a hidden top-most form, so that it stands above other windows.
		/// </summary>
		public class TopMostMessageBox
		{
			public static DialogResult Show(string message, string title)
			{
				// The owner form is never shown and is disposed as soon as the box closes.
				using(Form owner = new Form())
				{
					owner.TopMost = true;
					return MessageBox.Show(owner, message, title);
				}
			}
		}

		/// <summary>
		/// Extracts images from one PDF path, or from each top-level file of a directory path, into
		/// a folder per PDF under folderPath. num is the per-folder count passed by ExtractImages;
		/// a directory path resets it to 0. Errors are reported per image, per file and for the
		/// whole call, so one bad file does not stop the others.
		/// </summary>
		public void ReadFolderStructure(int num, int iSavingType, string folderPath,string strTreePath ,string strCurrentFolder) 
		{	
			try
			{
				FileAttributes attributes = File.GetAttributes(strTreePath);
				string[] fileEntries;
				int i;

				// Tests for the Directory flag through the enum's text. A directory path lists
				// only its top-level files, while a file path is handled on its own.
				if ((attributes.ToString().IndexOf("Directory")) != -1)
				{
					fileEntries = Directory.GetFiles(strTreePath,"*.*",SearchOption.TopDirectoryOnly);
					num = 0;
				}
				else
				{
					fileEntries = new string[1];
					fileEntries[0] = strTreePath;
				}

				for(i = 0;i < fileEntries.Length;i++)
				{
					
					try 
					{
						strTreePath = fileEntries[i];
						// Entries that are not PDFs are skipped without advancing the count.
						if(strTreePath.ToLower().EndsWith(".pdf"))
						{
							if(this.c39e1a3ebefea29745f918ae62dc1451c == true)
							{
								break;
							}
							// With the flag true, a count of 5 ends the loop, so only files
							// numbered 0 to 4 of a folder are extracted; the sixth PDF of a folder
							// arrives with num 5 and is skipped.
							if(this.ca3a4552966fd93c4824bd9440d99de42 == true && num >= 5)
							{
								break;
							}
						
							// ShowProgress receives the count before it is incremented.
							ShowProgress(num);
							num++;
						
							PdfExtractor pdfExtractor = new PdfExtractor();
							pdfExtractor.BindPdf(strTreePath);
							// extract images
							pdfExtractor.ExtractImage();

							string fileName = String.Empty;
							// Find the current file name
							int splitIndx = strTreePath.LastIndexOf(Path.DirectorySeparatorChar);
							if ( splitIndx != -1)
							{
								fileName = strTreePath.Substring(splitIndx + 1);
							}
							// The output folder is named after the PDF file name with its
							// extension, e.g. "D:\Out\Data\report.pdf". With no separator in the
							// path the name is empty and the folder is folderPath plus a trailing
							// separator.
							string pdfChildFolder = folderPath + Path.DirectorySeparatorChar + fileName;
      
							// The folder is created only when the PDF has at least one image, so a
							// PDF without images leaves no empty folder.
							if(pdfExtractor.HasNextImage())
								System.IO.Directory.CreateDirectory(pdfChildFolder); 
						
							int j =0;
							while (pdfExtractor.HasNextImage())
							{
								try
								{
									if(this.c2be346352776a1c2ad91b8de292af896 == true)
									{
										break;
									}
									MemoryStream ms = new MemoryStream();

									pdfExtractor.GetNextImage(ms);
								
									// Images are written as 0.JPEG, 1.JPEG and so on;
									// FileMode.Create overwrites files of the same name from an
									// earlier run.
									using(FileStream streamWriter = new FileStream(pdfChildFolder + Path.DirectorySeparatorChar + j +".JPEG" ,FileMode.Create))
									{
										ms.WriteTo(streamWriter);
									}

									j++;
									// condition to return one image for free version
									if(this.ca3a4552966fd93c4824bd9440d99de42 == true && j == 1)
									{
										break;
									}
								}
								catch(System.Exception ex)
								{
									MessageBox.Show(ex.Message);
								}
							}
							pdfExtractor.Close();
						}
					}
					catch(System.Exception ex)
					{
						// Reported per file, and the loop goes on with the next entry.
						MessageBox.Show(ex.Message);
					}
				}
			}
			catch(System.Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Runs on the worker thread started by btnExtract_Click. For each path it works out the
		/// source root, a destination folder that mirrors the path below that root, and a
		/// per-folder count, then hands the file to ReadFolderStructure. At the end it restores the
		/// window, shows a top-most message naming the output folder and opens that folder when it
		/// exists.
		/// </summary>
		internal void ExtractImages()
		{
			try
			{
				// Initial root length; used for every file when a folder was browsed, and replaced
				// per file otherwise.
				int iRootLength = strSourceDirectory.Length;
				string strLastFolder = string.Empty;
				int iFileNumber = 0;
				int i;

				for(i = 0;i < srcMboxFiles.Count;i++)
				{
					try
					{
						if(this.c39e1a3ebefea29745f918ae62dc1451c == true)
						{
							break;
						}
						string strFile = srcMboxFiles[i].ToString();

						try
						{
							// With c3fc0eeb4382928170fe2236d79f45f87 empty, the root is taken from
							// each file. The search starts at index 3 to skip a drive prefix like
							// "C:\", so "C:\Data\a\x.pdf" gives "C:\Data". With no further
							// separator the root is "C:\".
							if(this.c3fc0eeb4382928170fe2236d79f45f87.Length == 0)
							{
								int iRootEnd = strFile.IndexOf(Path.DirectorySeparatorChar, 3);
								if(iRootEnd != -1)
								{
									strSourceDirectory = strFile.Substring(0, iRootEnd);
								}
								else
								{
									strSourceDirectory = strFile.Substring(0, 3);
								}
								iRootLength = strSourceDirectory.Length;
							}
						}
						catch
						{
						}

						// Shortened path of the current folder
						int indx = strFile.LastIndexOf(Path.DirectorySeparatorChar);
						if(indx != -1)
						{
							string strShortPath = strFile.Substring(0, indx);
							// Only the last 40 characters of a long folder path are kept, so a
							// 52-character path loses its first 12.
							if(strShortPath.Length > 40)
							{
								strShortPath = strShortPath.Remove(0, strShortPath.Length - 40);
								strShortPath = "" + strShortPath;
							}
							this.ca3c8673a823630e54ea1bbb10f7fe11a = strShortPath;
						}

						// Destination folder named after the source folder
						string strDestFolder;
						// The destination starts as the output folder plus the last segment of the
						// root: root C:\Data with output D:\Out gives D:\Out\Data.
						indx = strSourceDirectory.LastIndexOf(Path.DirectorySeparatorChar);
						if(indx != -1)
						{
							strDestFolder = strSourceDirectory.Substring(indx + 1);
							try
							{
								strDestFolder = this.c403b5e8c81a50f9da8e6bea2c1090648.Text + Path.DirectorySeparatorChar + strDestFolder;
								if(!Directory.Exists(strDestFolder))
								{
									Directory.CreateDirectory(strDestFolder);
								}
							}
							catch
							{
							}
						}
						else
						{
							// A root with no separator puts its files straight into the output
							// folder.
							strDestFolder = this.c403b5e8c81a50f9da8e6bea2c1090648.Text;
						}

						// Rebuild the sub folders below the source folder
						if(strSourceDirectory != strFile)
						{
							// Each folder segment between the root and the file name is created in
							// turn. C:\Data\a\b\x.pdf with root C:\Data leaves "a\b\x.pdf", adds
							// \a and then \b, and the loop ends once "x.pdf" has no separator.
							string strRelative = strFile.Substring(iRootLength + 1);
							indx = strSourceDirectory.LastIndexOf(Path.DirectorySeparatorChar);
							while(indx != -1)
							{
								indx = strRelative.IndexOf(Path.DirectorySeparatorChar);
								if(indx != -1)
								{
									strDestFolder = strDestFolder + Path.DirectorySeparatorChar + strRelative.Substring(0, indx);
									if(!Directory.Exists(strDestFolder))
									{
										Directory.CreateDirectory(strDestFolder);
									}
									strRelative = strRelative.Remove(0, indx + 1);
								}
							}
						}

						// Count the files of the same folder
						indx = strFile.LastIndexOf(Path.DirectorySeparatorChar);
						if(indx != -1)
						{
							string strFolder = strFile.Substring(0, indx);
							// The count goes on while consecutive files share a folder and drops
							// back to 0 when the folder changes. It counts per folder only if
							// srcMboxFiles keeps files of one folder together.
							if(strFolder == strLastFolder)
							{
								iFileNumber++;
							}
							else
							{
								iFileNumber = 0;
							}
							strLastFolder = strFolder;
						}
						else
						{
							// Without a separator, the list index is passed as the count.
							iFileNumber = i;
						}

						// ReadFolderStructure adds a folder named after the PDF below this
						// mirrored folder.
						ReadFolderStructure(iFileNumber, 6, strDestFolder, strFile, "");
					}
					catch(System.Exception ex)
					{
						MessageBox.Show(ex.Message);
					}
				}

				string strMessage;
				if(this.c39e1a3ebefea29745f918ae62dc1451c == true)
				{
					strMessage = "";
				}
				else
				{
					strMessage = "";
				}
				strMessage += "" + this.c403b5e8c81a50f9da8e6bea2c1090648.Text.Trim();
				string strOutputFolder = this.c403b5e8c81a50f9da8e6bea2c1090648.Text;

				// The window is restored and activated before the top-most message box.
				RestoreWindow();
				MainWindow.TopMostMessageBox.Show(strMessage, this.cf72c40884e854be08bc72b3c4e3337eb);
				// With the flag true, a second message box follows the first.
				if(this.ca3a4552966fd93c4824bd9440d99de42 == true)
				{
					strMessage = "";
					MainWindow.TopMostMessageBox.Show(strMessage, this.cf72c40884e854be08bc72b3c4e3337eb);
				}

				if(Directory.Exists(strOutputFolder))
				{
					Process.Start("", strOutputFolder);
				}
			}
			catch(System.Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Returns the text before the last literal backslash, or the whole path when it has none:
		/// C:\Data\a.pdf gives C:\Data.
		/// </summary>
		private string GetParentFolder(string strPath)
		{
			int indx = strPath.LastIndexOf("\\");
			if(indx != -1)
			{
				return strPath.Substring(0, indx);
			}
			return strPath;
		}

		private void menuFile_Click(object sender, System.EventArgs e)
		{
		}

		private void menuView_Click(object sender, System.EventArgs e)
		{
		}

		private void menuHelp_Click(object sender, System.EventArgs e)
		{
		}

		private void menuRegister_Click(object sender, System.EventArgs e)
		{
			// When the program file exists, it is started with c7521443ad21fb57478e5961e2881827e
			// as argument and waited on. CheckRegistration and UpdateLicenseState then run so the
			// menus follow, and any failure is ignored.
			try
			{
				if(File.Exists(""))
				{
					Process process = Process.Start("", this.c7521443ad21fb57478e5961e2881827e);
					process.WaitForExit();
					CheckRegistration();
					UpdateLicenseState();
				}
			}
			catch
			{
			}
		}

		private void menuWebsite_Click(object sender, System.EventArgs e)
		{
			Process.Start(new ProcessStartInfo(""));
		}

		private void menuSupport_Click(object sender, System.EventArgs e)
		{
			Process.Start(new ProcessStartInfo(""));
		}

		private void menuBuy_Click(object sender, System.EventArgs e)
		{
			Process.Start(new ProcessStartInfo(""));
		}

		private void btnBrowseFiles_Click(object sender, System.EventArgs e)
		{
			try
			{
				DialogResult dr = this.c11b1f14661dc45f6585b2a2023b5482f.ShowDialog();
				// Any result other than Cancel switches to file mode, shows the first file's
				// folder in the source text box and starts listing; an exception hides
				// c9ad868f2b1119eaceed67e47385fb86c.
				if(dr != DialogResult.Cancel)
				{
					this.cb9f984267850349851104f4265872cc2 = true;
					string[] files = this.c11b1f14661dc45f6585b2a2023b5482f.FileNames;
					if(files.Length > 0)
					{
						int indx = files[0].LastIndexOf(Path.DirectorySeparatorChar);
						if(indx != -1)
						{
							this.ce27f9488f607e33b39f3ba56a970ff1f.Text = files[0].Substring(0, indx);
						}
					}
					StartListing();
				}
			}
			catch
			{
				this.c9ad868f2b1119eaceed67e47385fb86c.Visible = false;
			}
		}

		/// <summary>
		/// Asks for a folder; null when the dialog is cancelled.
		/// </summary>
		private string BrowseFolder()
		{
			using(FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPath : null;
			}
		}

		private void btnBrowseFolder_Click(object sender, System.EventArgs e)
		{
			string strFolder = BrowseFolder();
			if(strFolder != null)
			{
				// FillTree reads strSourceDirectory and the text box, and ExtractImages reads
				// strSourceDirectory and c3fc0eeb4382928170fe2236d79f45f87, so all three are set
				// before listing starts.
				this.cb9f984267850349851104f4265872cc2 = false;
				this.strSourceDirectory = strFolder;
				this.c3fc0eeb4382928170fe2236d79f45f87 = strFolder;
				this.ce27f9488f607e33b39f3ba56a970ff1f.Text = strFolder;
				StartListing();
			}
		}

		private void btnBrowseOutput_Click(object sender, System.EventArgs e)
		{
			string strFolder = BrowseFolder();
			if(strFolder != null)
			{
				// ExtractImages reads this text box as the root of every destination.
				this.c403b5e8c81a50f9da8e6bea2c1090648.Text = strFolder;
			}
		}

		private void btnExtract_Click(object sender, System.EventArgs e)
		{
			// Cleared so a second run does not repeat the files of the first. The paths come from
			// the tags of the current tree, so extraction works on whatever the last listing
			// added.
			this.srcMboxFiles.Clear();
			AddPdfFiles(this.caae8482a45431ab373b785c92aad3efe.Nodes);
			this.c39e1a3ebefea29745f918ae62dc1451c = false;
			this.c2be346352776a1c2ad91b8de292af896 = false;
			// Both stop flags are cleared before the worker starts, so a Stop pressed during an
			// earlier run does not end this one.
			this.c3e1be8c267f41498e82fa3180d903f1d = new Thread(new ThreadStart(this.ExtractImages));
			this.c3e1be8c267f41498e82fa3180d903f1d.Start();
		}

		/// <summary>
		/// Stops the listing or the extraction that runs at its next check.
		/// </summary>
		private void btnStop_Click(object sender, System.EventArgs e)
		{
			this.c39e1a3ebefea29745f918ae62dc1451c = true;
			this.c2be346352776a1c2ad91b8de292af896 = true;
		}

		/// <summary>
		/// Adds the PDFs of the tree to srcMboxFiles, the files of each node before its sub-folders, so
		/// that the files of one folder stand together. File tags end in ".pdf", folder tags do not.
		/// </summary>
		internal void AddPdfFiles(TreeNodeCollection nodes)
		{
			foreach(TreeNode node in nodes)
			{
				// Convert.ToString turns a null Tag, as on the machine-name root, into an empty
				// string, so such nodes are skipped.
				if(Convert.ToString(node.Tag).ToLower().EndsWith(".pdf"))
				{
					this.srcMboxFiles.Add(node.Tag);
				}
			}
			foreach(TreeNode node in nodes)
			{
				AddPdfFiles(node.Nodes);
			}
		}

		/// <summary>
		/// Lists the source in the tree on the worker thread; FillTree ends in threadLoopCompleted.
		/// </summary>
		internal void StartListing()
		{
			// With the tree cleared, the next AddNode takes the root branch.
			this.caae8482a45431ab373b785c92aad3efe.Nodes.Clear();
			this.c2be346352776a1c2ad91b8de292af896 = false;
			this.cab2b29cb72c5c92770a94513a3f8d13f.Visible = true;
			// threadLoopCompleted hides both controls again when the listing ends.
			this.c9ad868f2b1119eaceed67e47385fb86c.Visible = true;
			this.c3e1be8c267f41498e82fa3180d903f1d = new Thread(new ThreadStart(this.FillTree));
			this.c3e1be8c267f41498e82fa3180d903f1d.Start();
		}

		/// <summary>
		/// Runs on the UI thread through Invoke. The first node goes to the tree root and is
		/// selected; later nodes go under parentNode. The new node is left in
		/// cb623e19a18dbf94c324e5654d8625f01 for the caller to read.
		/// </summary>
		public void AddNode(System.Windows.Forms.TreeNode parentNode, string strSource, int iImage, int iSelectedImage) 
		{
			// The status line shows the entry being added.
			this.caa16abfadb44d8301dde24c4b79d6a7a.Text = strSource + " ...";
			if(this.caae8482a45431ab373b785c92aad3efe.Nodes.Count == 0)
			{
				this.cb623e19a18dbf94c324e5654d8625f01 = this.caae8482a45431ab373b785c92aad3efe.Nodes.Add(strSource, strSource, iImage, iSelectedImage);
				this.caae8482a45431ab373b785c92aad3efe.SelectedNode = this.caae8482a45431ab373b785c92aad3efe.Nodes[0];
				this.caae8482a45431ab373b785c92aad3efe.Focus();
			}
			else
			{
				this.cb623e19a18dbf94c324e5654d8625f01 = parentNode.Nodes.Add(strSource, strSource, iImage, iSelectedImage);
			}
			
			this.caae8482a45431ab373b785c92aad3efe.ExpandAll();
		}

		/// <summary>
		/// Adds the PDFs of dataPath under tnode, then, recursively, each sub-folder that holds a
		/// PDF somewhere below it. Each PDF is opened once to count its images for the label, as in
		/// "a.pdf  (image left: 3 images)"; a file that fails to open is listed by name only. An
		/// unreadable sub-folder is skipped, and other errors end this call silently.
		/// </summary>
		private void ChildRead(string dataPath, TreeNode tnode) 
		{
			try
			{
				string strPath = string.Empty;

				string[] fileEntries = Directory.GetFiles(dataPath,"*.*",SearchOption.TopDirectoryOnly);
				// PDF File Name
				int i = 0;
				for(i = 0;i < fileEntries.Length;i++)
				{
					if(this.c2be346352776a1c2ad91b8de292af896 == true)
					{
						break;
					}
					strPath = fileEntries[i];

					if(strPath.ToLower().EndsWith(".pdf"))
					{
						string fileName = string.Empty;
						int indx = strPath.LastIndexOf(Path.DirectorySeparatorChar);
						if(indx != -1)
						{
							fileName = strPath.Substring(indx + 1);
						}

						string strShow = fileName;
						try 
						{
							PdfExtractor pdfExtractor = new PdfExtractor();
							pdfExtractor.BindPdf(strPath);
							// extract images
							pdfExtractor.ExtractImage();
							// Get all images
							int numberOfImages = 0;
							// Counting reads every image into a memory stream; the stop flag can
							// cut the count short, and the label then shows the partial count.
							while (pdfExtractor.HasNextImage())
							{
								if(this.c2be346352776a1c2ad91b8de292af896 == true)
								{
									break;
								}
								MemoryStream ms = new MemoryStream();
								pdfExtractor.GetNextImage(ms);
								numberOfImages++;
								
							}
							pdfExtractor.Close();
							if(numberOfImages > 0)
							{
								if(numberOfImages == 1)
								{
									strShow = fileName + "  (image left: " + numberOfImages + " image)";
								}
								else
								{
									strShow = fileName + "  (image left: " + numberOfImages + " images)";
								}
							}
						}
						catch
						{
						}
						Add ad = new Add(AddNode);
						// Image index 23 is passed for file nodes and 2 for folder nodes.
						object[] parms = new object[] {tnode, strShow ,23, 23 };
						// Invoke blocks until AddNode has run, so cb623e19a18dbf94c324e5654d8625f01
						// holds this node when the next line reads it.
						this.caae8482a45431ab373b785c92aad3efe.Invoke(ad, parms );
						this.cb623e19a18dbf94c324e5654d8625f01.Tag = strPath;
					}
				}
				
				
				
				string[] subdirectoryEntries = Directory.GetDirectories(dataPath,"*",SearchOption.TopDirectoryOnly);
				
				// Long Folder Name
				for( i = 0;i < subdirectoryEntries.Length;i++)
				{
					if(this.c2be346352776a1c2ad91b8de292af896 == true)
					{
						break;
					}
					strPath = subdirectoryEntries[i];
					string folderName = string.Empty;
					int indx = strPath.LastIndexOf(Path.DirectorySeparatorChar);
					if(indx != -1)
					{
						folderName = strPath.Substring(indx + 1);
					}
					
					try
					{
						//just check there is atleast one pdf file in the folder
						string[] folderEntries = Directory.GetFiles(strPath,"*.*",SearchOption.AllDirectories);
						if(folderEntries.Length>0)
						{
							bool found=false;
							for(int j=0;j<folderEntries.Length;j++)
							{
								if(this.c2be346352776a1c2ad91b8de292af896 == true)
								{
									break;
								}
								string currentFile=folderEntries[j];
								if(currentFile.ToLower().EndsWith(".pdf"))
								{
									found=true;
									break;
								}
							}
							if(found==true)
							{
								string strShow = folderName;
	
								Add ad = new Add(AddNode);
								object[] parms = new object[] {tnode, strShow ,2, 2 };
								this.caae8482a45431ab373b785c92aad3efe.Invoke(ad, parms );
								TreeNode node = this.cb623e19a18dbf94c324e5654d8625f01;
								// Folder tags end with the separator and file tags do not, which
								// tells the two kinds of node apart.
								node.Tag = strPath + Path.DirectorySeparatorChar;
						
								// Recurses with the new folder node as parent.
								ChildRead(strPath, node);
							}
						}
					}
					catch
					{
					}
				
				}
			}
			catch
			{
			}
		
		}


		#region Tree view
		/// <summary>
		/// Runs on the listing thread. In folder mode it adds a machine-name root, a node for
		/// strSourceDirectory, and that folder's contents through ChildRead. In file mode it takes
		/// strSourceDirectory from the first file's folder and adds each chosen file under it,
		/// counting images for the label. Folder mode always ends in threadLoopCompleted; file mode
		/// calls it only when at least one file was chosen. Errors are swallowed.
		/// </summary>
		public void FillTree()
		{
			try
			{
				TreeNode tn;
				string strRoot;
				
				Add ad;
				object[] parms;

				#region Tree of the source folder

				if (this.cb9f984267850349851104f4265872cc2 == false)
				{
					
					ad = new Add(AddNode);
					parms = new object[] {null, System.Environment.MachineName, 0, 0};
					this.caae8482a45431ab373b785c92aad3efe.Invoke(ad, parms );
					tn = this.cb623e19a18dbf94c324e5654d8625f01;
				
					strRoot = strSourceDirectory;
					
					ad = new Add(AddNode);
					parms = new object[] {tn, strRoot, 2, 2};
					this.caae8482a45431ab373b785c92aad3efe.Invoke(ad, parms );
					tn = this.cb623e19a18dbf94c324e5654d8625f01;
					tn.Tag = strSourceDirectory;

					// The contents come from the source text box, which btnBrowseFolder_Click sets
					// to the same folder as strSourceDirectory.
					ChildRead(this.ce27f9488f607e33b39f3ba56a970ff1f.Text, tn);

					threadLoopCompleted();
				}
				#endregion
				else
				{
					#region Tree of the chosen PDF files

					string[] files;
									
					//open file
					files = this.c11b1f14661dc45f6585b2a2023b5482f.FileNames;
					int iLength = files.Length;
				
					if(files.Length > 0)
					{	
						int splitIndx = files[0].LastIndexOf(Path.DirectorySeparatorChar);
						if ( splitIndx != -1)
						{
							strSourceDirectory = files[0].Substring(0,splitIndx);
							
							ad = new Add(AddNode);
							parms = new object[] {null, System.Environment.MachineName, 0, 0};
							this.caae8482a45431ab373b785c92aad3efe.Invoke(ad, parms );
							tn = this.cb623e19a18dbf94c324e5654d8625f01;
						
							ad = new Add(AddNode);
							parms = new object[] {tn, strSourceDirectory, 2, 2};
							this.caae8482a45431ab373b785c92aad3efe.Invoke(ad, parms );
							tn = this.cb623e19a18dbf94c324e5654d8625f01;
							tn.Tag = strSourceDirectory;
							
							// With the flag true only the first five chosen files are listed, so
							// AddPdfFiles later finds at most five.
							if(this.ca3a4552966fd93c4824bd9440d99de42 == true && iLength > 5)
							{
								iLength = 5;
							}
							
							for(int i = 0;i < iLength;i++)
							{
								strRoot = files[i];
					
								string fileName = string.Empty;
								int indx = strRoot.LastIndexOf(Path.DirectorySeparatorChar);
								if(indx != -1)
								{
									fileName = strRoot.Substring(indx + 1);
								}
														
								// For a name ending in "(...)", every "(...)" is removed from it:
								// "scan(...)" becomes "scan".
								if (fileName.Length > 5)
								{
									string strChk = fileName.Substring((fileName.Length - 5), 5);
									if (strChk == "(...)")
										fileName = fileName.Replace("(...)", "" );
								}
				
								string strShow = fileName;
								try
								{
									PdfExtractor pdfExtractor = new PdfExtractor();
									pdfExtractor.BindPdf(strRoot);
									// extract images
									pdfExtractor.ExtractImage();
									// Get all images
									int numberOfImages = 0;
									while (pdfExtractor.HasNextImage())
									{
										if(this.c2be346352776a1c2ad91b8de292af896 == true)
										{
											break;
										}
										MemoryStream ms = new MemoryStream();
										pdfExtractor.GetNextImage(ms);
										numberOfImages++;
									}	
									pdfExtractor.Close();
									if(numberOfImages > 0)
									{
										if(numberOfImages == 1)
										{
											strShow = fileName + "  (image left: " + numberOfImages + " image)";
										}
										else
										{
											strShow = fileName + "  (image left: " + numberOfImages + " images)";
										}
									}
								}
								catch
								{
								}
								ad = new Add(AddNode);
								parms = new object[] {tn, strShow, 23, 23 };
								this.caae8482a45431ab373b785c92aad3efe.Invoke(ad, parms );
								// The tag keeps the full path, since the label may carry the image
								// count.
								this.cb623e19a18dbf94c324e5654d8625f01.Tag = strRoot;
							}
						}
						
						this.c11b1f14661dc45f6585b2a2023b5482f.FileName = files[0];
						// threadLoopCompleted overwrites this value when the tree has nodes.
						this.ceb6b55ea899778effdc8eec3a5557092 = this.c11b1f14661dc45f6585b2a2023b5482f.FileName;

						threadLoopCompleted();
					}
					#endregion
				}
			}
			catch(System.Exception)
			{
			}
		}
		#endregion

		/// <summary>
		/// Finishes a listing on the UI thread; when called from the worker, it re-invokes itself.
		/// It hides the two busy controls, clears the inner stop flag and sorts the tree by label.
		/// It then selects the first root node and records its FullPath, or records
		/// strSourceDirectory when the tree is empty.
		/// </summary>
		private void threadLoopCompleted()
		{
			try
			{
				if(this.caae8482a45431ab373b785c92aad3efe.InvokeRequired == false)
				{
					this.cab2b29cb72c5c92770a94513a3f8d13f.Visible = false;
					this.c2be346352776a1c2ad91b8de292af896 = false;
					this.c9ad868f2b1119eaceed67e47385fb86c.Visible = false;
					this.caae8482a45431ab373b785c92aad3efe.Sort();

					if(this.caae8482a45431ab373b785c92aad3efe.Nodes.Count > 0)
					{
						this.ceb6b55ea899778effdc8eec3a5557092 = this.caae8482a45431ab373b785c92aad3efe.Nodes[0].FullPath;
						this.caae8482a45431ab373b785c92aad3efe.ExpandAll();
						this.caae8482a45431ab373b785c92aad3efe.SelectedNode = this.caae8482a45431ab373b785c92aad3efe.Nodes[0];
						this.caae8482a45431ab373b785c92aad3efe.Focus();
					}
					else
					{
						this.ceb6b55ea899778effdc8eec3a5557092 = strSourceDirectory;
						this.caae8482a45431ab373b785c92aad3efe.ExpandAll();
						this.caae8482a45431ab373b785c92aad3efe.Focus();
					}
				}
				else
				{
					// Create Delegate for Asynchronous function call.
					ThreadLoopCompleted threadLoopCompleted = new ThreadLoopCompleted(this.threadLoopCompleted); 
					// Invoke this delegate method on the main form thread.
					this.Invoke(threadLoopCompleted);
				}
			}
			catch
			{
			}
		}
		

		/// <summary>
		/// While the worker thread is alive, the close is refused with a warning and the thread is
		/// suspended while the warning shows. Otherwise the user is asked to confirm, and answering
		/// No cancels the close.
		/// </summary>
		private void MainWindow_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				string strMessage;
				MessageBoxButtons buttons;
				DialogResult dr;

				try
				{
					if(this.c3e1be8c267f41498e82fa3180d903f1d != null)
					{
						if(this.c3e1be8c267f41498e82fa3180d903f1d.IsAlive == true)
						{
							if(this.c3e1be8c267f41498e82fa3180d903f1d != null)
							{
								this.c3e1be8c267f41498e82fa3180d903f1d.Suspend();
							}

							strMessage = "Currently Application extracting the image....!";
							buttons = MessageBoxButtons.OK;
							MessageBox.Show(strMessage, this.cf72c40884e854be08bc72b3c4e3337eb,buttons, MessageBoxIcon.Exclamation);

							if(this.c3e1be8c267f41498e82fa3180d903f1d != null)
							{
								this.c3e1be8c267f41498e82fa3180d903f1d.Resume();
							}

							// Cancelling keeps the form open, so the running worker can finish.
							e.Cancel = true;
							return;
						}
					}
				}
				catch
				{
				}
				
				strMessage = "Do you want to close the Extraction Wizard?";
				buttons = MessageBoxButtons.YesNo;
				dr = MessageBox.Show(strMessage, this.cf72c40884e854be08bc72b3c4e3337eb,buttons, MessageBoxIcon.Question);

				if(dr == DialogResult.Yes)
				{
					// Kill the process
					
					Process [] processes = Process.GetProcesses(); 
					int i = 0;
					for(i=0;i<processes.Length;i++)
					{
						Process process = processes[i];
						string processName = process.ProcessName.ToLower();
						// After the user confirms, every process whose lower-cased name with ".exe"
						// added contains "apps.exe" is killed.
						if((processName + ".exe").Contains("apps.exe"))
						{
							process.Kill();
						}
					}
				}
				else
				{
					e.Cancel = true;
				}
			}
			catch
			{	
			}
		}
		

	}
}
