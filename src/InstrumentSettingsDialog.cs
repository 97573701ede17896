/*
 * Shows the instrument INI file as editable text and, on Save, writes the box back over the file
 * unchanged and sets an OK result. Cancel or Escape sets a Cancel result without writing anything.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Utility;

// The instrument's settings: its INI file as text, saved as it stands.
public sealed class InstrumentSettingsDialog : Form
{
	private readonly TextBox settingsText = new TextBox();
	private readonly Button saveButton = new Button();
	private readonly Button cancelButton = new Button();

	public InstrumentSettingsDialog()
	{
		Text = "MVP50 Settings";
		ClientSize = new System.Drawing.Size(480, 520);
		settingsText.Multiline = true;
		settingsText.AcceptsReturn = true;
		settingsText.ScrollBars = ScrollBars.Both;
		// Without wrapping each INI line stays one visual line, and the horizontal scrollbar
		// reaches long values.
		settingsText.WordWrap = false;
		settingsText.SetBounds(8, 8, 464, 468);
		settingsText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		// When no file exists the box starts empty, and Save then creates the file from whatever
		// was typed.
		if (File.Exists(ApplicationSettings.iniPathInstrument))
		{
			settingsText.Text = File.ReadAllText(ApplicationSettings.iniPathInstrument);
		}
		saveButton.Text = "Save";
		saveButton.SetBounds(316, 484, 75, 28);
		// Bottom-right anchoring keeps both buttons in the corner while the anchored text box
		// grows with the form.
		saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		saveButton.Click += new EventHandler(Save);
		cancelButton.Text = "Cancel";
		cancelButton.SetBounds(397, 484, 75, 28);
		cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		cancelButton.DialogResult = DialogResult.Cancel;
		Controls.AddRange(new Control[] { settingsText, saveButton, cancelButton });
		// Escape now clicks Cancel, whose DialogResult closes a modal form.
		CancelButton = cancelButton;
	}

	private void Save(object sender, EventArgs e)
	{
		// The whole file is replaced by the box text, so anything written to it after the dialog
		// opened is lost.
		File.WriteAllText(ApplicationSettings.iniPathInstrument, settingsText.Text);
		DialogResult = DialogResult.OK;
	}
}
