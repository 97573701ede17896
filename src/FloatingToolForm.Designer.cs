partial class FloatingToolForm
{
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.instrumentWidget = new PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget();
		this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.zoomMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.resetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.lockMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.firstSeparator = new System.Windows.Forms.ToolStripSeparator();
		this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.secondSeparator = new System.Windows.Forms.ToolStripSeparator();
		this.settingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.valueTimer = new System.Windows.Forms.Timer(this.components);
		this.refreshTimer = new System.Windows.Forms.Timer(this.components);
		this.contextMenu.SuspendLayout();
		this.SuspendLayout();
		//
		// instrumentWidget
		//
		this.instrumentWidget.Dock = System.Windows.Forms.DockStyle.Fill;
		this.instrumentWidget.Instrument = PerpetuumSoft.Instrumentation.Model.Instrument.Load(typeof(FloatingToolForm).Assembly.GetManifestResourceStream("MVP50.imk"));
		this.instrumentWidget.Name = "instrumentWidget";
		this.instrumentWidget.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BeginDrag);
		this.instrumentWidget.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EndDrag);
		//
		// contextMenu
		//
		this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.zoomMenuItem,
			this.lockMenuItem,
			this.firstSeparator,
			this.exitMenuItem,
			this.secondSeparator,
			this.settingsMenuItem});
		this.contextMenu.Name = "contextMenu";
		this.zoomMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.resetMenuItem});
		this.zoomMenuItem.Name = "zoomMenuItem";
		this.zoomMenuItem.Text = "Zoom";
		this.resetMenuItem.Name = "resetMenuItem";
		this.resetMenuItem.Text = "Reset";
		this.resetMenuItem.Click += new System.EventHandler(this.ResetZoom);
		this.lockMenuItem.CheckOnClick = true;
		this.lockMenuItem.Name = "lockMenuItem";
		this.lockMenuItem.Text = "Lock";
		this.lockMenuItem.Click += new System.EventHandler(this.OnLockClicked);
		this.lockMenuItem.CheckedChanged += new System.EventHandler(this.UpdateExitEnabled);
		this.firstSeparator.Name = "firstSeparator";
		this.exitMenuItem.Name = "exitMenuItem";
		this.exitMenuItem.Text = "Exit";
		this.exitMenuItem.Click += new System.EventHandler(this.CloseForm);
		this.secondSeparator.Name = "secondSeparator";
		this.settingsMenuItem.Name = "settingsMenuItem";
		this.settingsMenuItem.Text = "Settings...";
		this.settingsMenuItem.Click += new System.EventHandler(this.OpenSettings);
		//
		// valueTimer
		//
		this.valueTimer.Tick += new System.EventHandler(this.RefreshInstruments);
		//
		// refreshTimer
		//
		this.refreshTimer.Interval = 20;
		this.refreshTimer.Tick += new System.EventHandler(this.StepInstruments);
		//
		// FloatingToolForm
		//
		this.ClientSize = new System.Drawing.Size(840, 520);
		this.Controls.Add(this.instrumentWidget);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		this.KeyPreview = true;
		this.Name = "FloatingToolForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.Text = "MVP50";
		this.Load += new System.EventHandler(this.BindInstrumentElements);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleZoomKeys);
		this.ResizeEnd += new System.EventHandler(this.OnFormMoved);
		this.contextMenu.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
