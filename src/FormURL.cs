/*
 * A fixed-size dialog that asks for the Flow URL, prefilled from Globals.flowURL. The OK button's
 * DialogResult closes the dialog, and its click handler stores the typed text in Globals.flowURL
 * and in the form's Tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CPReader
{
	/// <summary>
	/// Asks for the Flow URL. OK returns it in Tag and keeps it in Globals.flowURL.
	/// </summary>
	public class FormURL : Form
	{
		private TextBox textBoxURL;

		public FormURL()
		{
			Label label = new Label { Text = "Flow URL:", Location = new Point(12, 15), AutoSize = true };
			textBoxURL = new TextBox { Text = Globals.flowURL, Location = new Point(90, 12), Size = new Size(280, 22) };
			Button buttonOK = new Button { Text = "OK", Location = new Point(214, 45), DialogResult = DialogResult.OK };
			Button buttonCancel = new Button { Text = "Cancel", Location = new Point(295, 45), DialogResult = DialogResult.Cancel };
			buttonOK.Click += buttonOK_Click;

			Text = "Get DB Info from URL";
			ClientSize = new Size(384, 80);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = MinimizeBox = false;
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			Controls.AddRange(new Control[] { label, textBoxURL, buttonOK, buttonCancel });
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Cancel or closing the window skips this handler, so Tag stays null and
			// Globals.flowURL keeps its old value.
			Globals.flowURL = textBoxURL.Text;
			Tag = textBoxURL.Text;
		}
	}
}
