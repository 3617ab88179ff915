namespace EMLConverterWizard
{
	using System.Drawing;
	using System.Windows.Forms;

	public partial class MainWindow
	{
		internal MainMenu mainMenu;
		internal MenuItem menuFile;
		internal MenuItem menuView;
		internal MenuItem menuHelp;
		internal MenuItem menuRegister;
		internal MenuItem menuWebsite;
		internal MenuItem menuSupport;
		internal MenuItem menuBuy;
		internal Label lblSource;
		internal Label lblOutput;
		internal TextBox ce27f9488f607e33b39f3ba56a970ff1f;
		internal TextBox c403b5e8c81a50f9da8e6bea2c1090648;
		internal Button btnBrowseFolder;
		internal Button btnBrowseFiles;
		internal Button btnBrowseOutput;
		internal Button btnExtract;
		internal Button btnStop;
		internal TreeView caae8482a45431ab373b785c92aad3efe;
		internal Label cab2b29cb72c5c92770a94513a3f8d13f;
		internal ProgressBar c9ad868f2b1119eaceed67e47385fb86c;
		internal Label caa16abfadb44d8301dde24c4b79d6a7a;
		internal OpenFileDialog c11b1f14661dc45f6585b2a2023b5482f;

		private void InitializeComponent()
		{
			this.mainMenu = new MainMenu();
			this.menuFile = new MenuItem("&File");
			this.menuView = new MenuItem("&View");
			this.menuHelp = new MenuItem("&Help");
			this.menuRegister = new MenuItem("&Register");
			this.menuWebsite = new MenuItem("&Website");
			this.menuSupport = new MenuItem("&Support");
			this.menuBuy = new MenuItem("&Buy");
			this.lblSource = new Label();
			this.lblOutput = new Label();
			this.ce27f9488f607e33b39f3ba56a970ff1f = new TextBox();
			this.c403b5e8c81a50f9da8e6bea2c1090648 = new TextBox();
			this.btnBrowseFolder = new Button();
			this.btnBrowseFiles = new Button();
			this.btnBrowseOutput = new Button();
			this.btnExtract = new Button();
			this.btnStop = new Button();
			this.caae8482a45431ab373b785c92aad3efe = new TreeView();
			this.cab2b29cb72c5c92770a94513a3f8d13f = new Label();
			this.c9ad868f2b1119eaceed67e47385fb86c = new ProgressBar();
			this.caa16abfadb44d8301dde24c4b79d6a7a = new Label();
			this.c11b1f14661dc45f6585b2a2023b5482f = new OpenFileDialog();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new MenuItem[] {this.menuFile, this.menuView, this.menuHelp});
			this.menuHelp.MenuItems.AddRange(new MenuItem[] {this.menuRegister, this.menuWebsite, this.menuSupport, this.menuBuy});
			this.menuFile.Click += new System.EventHandler(this.menuFile_Click);
			this.menuView.Click += new System.EventHandler(this.menuView_Click);
			this.menuHelp.Click += new System.EventHandler(this.menuHelp_Click);
			this.menuRegister.Click += new System.EventHandler(this.menuRegister_Click);
			this.menuWebsite.Click += new System.EventHandler(this.menuWebsite_Click);
			this.menuSupport.Click += new System.EventHandler(this.menuSupport_Click);
			this.menuBuy.Click += new System.EventHandler(this.menuBuy_Click);
			// 
			// source and output rows
			// 
			this.lblSource.Location = new Point(12, 15);
			this.lblSource.Size = new Size(60, 20);
			this.lblSource.Text = "Source:";
			this.ce27f9488f607e33b39f3ba56a970ff1f.Location = new Point(75, 12);
			this.ce27f9488f607e33b39f3ba56a970ff1f.Size = new Size(330, 20);
			this.btnBrowseFolder.Location = new Point(415, 10);
			this.btnBrowseFolder.Size = new Size(80, 24);
			this.btnBrowseFolder.Text = "Folder...";
			this.btnBrowseFolder.Click += new System.EventHandler(this.btnBrowseFolder_Click);
			this.btnBrowseFiles.Location = new Point(500, 10);
			this.btnBrowseFiles.Size = new Size(80, 24);
			this.btnBrowseFiles.Text = "Files...";
			this.btnBrowseFiles.Click += new System.EventHandler(this.btnBrowseFiles_Click);
			this.lblOutput.Location = new Point(12, 45);
			this.lblOutput.Size = new Size(60, 20);
			this.lblOutput.Text = "Output:";
			this.c403b5e8c81a50f9da8e6bea2c1090648.Location = new Point(75, 42);
			this.c403b5e8c81a50f9da8e6bea2c1090648.Size = new Size(330, 20);
			this.btnBrowseOutput.Location = new Point(415, 40);
			this.btnBrowseOutput.Size = new Size(80, 24);
			this.btnBrowseOutput.Text = "Browse...";
			this.btnBrowseOutput.Click += new System.EventHandler(this.btnBrowseOutput_Click);
			// 
			// tree, wait text, progress bar and status line
			// 
			this.caae8482a45431ab373b785c92aad3efe.Location = new Point(12, 72);
			this.caae8482a45431ab373b785c92aad3efe.Size = new Size(568, 270);
			this.cab2b29cb72c5c92770a94513a3f8d13f.Location = new Point(12, 350);
			this.cab2b29cb72c5c92770a94513a3f8d13f.Size = new Size(130, 20);
			this.cab2b29cb72c5c92770a94513a3f8d13f.Text = "Please wait...";
			this.cab2b29cb72c5c92770a94513a3f8d13f.Visible = false;
			this.c9ad868f2b1119eaceed67e47385fb86c.Location = new Point(150, 348);
			this.c9ad868f2b1119eaceed67e47385fb86c.Size = new Size(255, 20);
			this.c9ad868f2b1119eaceed67e47385fb86c.Style = ProgressBarStyle.Marquee;
			this.c9ad868f2b1119eaceed67e47385fb86c.Visible = false;
			this.caa16abfadb44d8301dde24c4b79d6a7a.Location = new Point(12, 380);
			this.caa16abfadb44d8301dde24c4b79d6a7a.Size = new Size(393, 20);
			this.btnExtract.Location = new Point(415, 376);
			this.btnExtract.Size = new Size(80, 24);
			this.btnExtract.Text = "Extract";
			this.btnExtract.Click += new System.EventHandler(this.btnExtract_Click);
			this.btnStop.Location = new Point(500, 376);
			this.btnStop.Size = new Size(80, 24);
			this.btnStop.Text = "Stop";
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// c11b1f14661dc45f6585b2a2023b5482f
			// 
			this.c11b1f14661dc45f6585b2a2023b5482f.Multiselect = true;
			this.c11b1f14661dc45f6585b2a2023b5482f.Filter = "PDF files (*.pdf)|*.pdf";
			// 
			// MainWindow
			// 
			this.ClientSize = new Size(592, 410);
			this.Controls.AddRange(new Control[] {this.lblSource, this.ce27f9488f607e33b39f3ba56a970ff1f, this.btnBrowseFolder, this.btnBrowseFiles, this.lblOutput, this.c403b5e8c81a50f9da8e6bea2c1090648, this.btnBrowseOutput, this.caae8482a45431ab373b785c92aad3efe, this.cab2b29cb72c5c92770a94513a3f8d13f, this.c9ad868f2b1119eaceed67e47385fb86c, this.caa16abfadb44d8301dde24c4b79d6a7a, this.btnExtract, this.btnStop});
			this.Menu = this.mainMenu;
			this.Text = "Extraction Wizard";
			this.FormClosing += new FormClosingEventHandler(this.MainWindow_Closing);
			this.ResumeLayout(false);
		}
	}
}
