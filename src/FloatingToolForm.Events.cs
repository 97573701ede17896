/*
 * Handles the floating tool window's events: dragging the form with the left mouse button unless
 * the instrument is locked, saving window state, keyboard zoom, the settings dialog, and the lock
 * and exit menu items. The lock menu item's checked state goes into an ini entry and the
 * isInstrumentLocked field, which BeginDrag reads to refuse moves.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Utility;

public sealed partial class FloatingToolForm : Form
{
    private void BeginDrag(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            // While locked, a left press only shows the No cursor and the form stays put.
            if (this.isInstrumentLocked)
            {
                Cursor.Current = Cursors.No;
                return;
            }
            Cursor.Current = Cursors.Hand;
            FloatingToolForm.ReleaseCapture();
            FloatingToolForm.SendMessage(base.Handle, 161, 2, 0);
        }
    }

    private void OnFormMoved(object sender, EventArgs e)
    {
        this.SaveWindowState();
    }

    private void OpenSettings(object sender, EventArgs e)
    {
        InstrumentSettingsDialog dialog = new InstrumentSettingsDialog();
        dialog.ShowDialog();
        dialog.Dispose();
        // Reloads after the modal dialog closes so that edited settings take effect.
        this.LoadInstrumentSettings();
    }

    private void OnLockClicked(object sender, EventArgs e)
    {
        // Saves the lock choice as text before updating the field that BeginDrag checks.
        IniFiles.WriteInstrumentIni(CallerProbe.ai(298822099), CallerProbe.ai(298822142), this.lockMenuItem.Checked.ToString());
        this.isInstrumentLocked = this.lockMenuItem.Checked;
    }

    private void EndDrag(object sender, MouseEventArgs e)
    {
        base.Cursor = Cursors.Default;
    }

    private void HandleZoomKeys(object sender, KeyEventArgs e)
    {
        double zoomStep = 0.0;
        if (e.KeyCode == Keys.Add)
        {
            zoomStep = 0.0075;
        }
        else if (e.KeyCode == Keys.Subtract)
        {
            zoomStep = -0.0075;
        }
        // Any other key leaves the step at 0, so zoom is only reapplied and saved; 0.105 minus
        // 0.0075 gives 0.0975, which is raised to the 0.1 floor.
        this.zoom = Math.Max(this.zoom + zoomStep, 0.1);
        this.ApplyZoom(this.zoom);
        this.SaveWindowState();
    }

    private void ResetZoom(object sender, EventArgs e)
    {
        this.zoom = 1.0;
        this.ApplyZoom(this.zoom);
    }

    private void CloseForm(object sender, EventArgs e)
    {
        base.Close();
    }

    private void UpdateExitEnabled(object sender, EventArgs e)
    {
        // Exit stays disabled while the lock item is checked.
        this.exitMenuItem.Enabled = !this.lockMenuItem.Checked;
    }
}
