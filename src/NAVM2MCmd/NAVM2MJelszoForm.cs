/*
 * Builds a fixed-size modal dialog in code, with a masked password box and a plain signing-key
 * box. After ShowModal returns, the two properties read the boxes only when the dialog closed with
 * OK.
 */
using System.Windows.Forms;

namespace NAVM2MCmd
{
	/// <summary>
	/// Asks for the gateway password and the signing key; both are null after Cancel.
	/// </summary>
	public class NAVM2MJelszoForm : Form
	{
		private readonly TextBox jelszoMezo = new TextBox() { Left = 110, Top = 12, Width = 200, UseSystemPasswordChar = true };
		private readonly TextBox alairoKulcsMezo = new TextBox() { Left = 110, Top = 42, Width = 200 };

		public NAVM2MJelszoForm()
		{
			Text = "NAV M2M azonosítás";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(324, 110);
			Button ok = new Button() { Text = "OK", Left = 154, Top = 76, DialogResult = DialogResult.OK };
			Button megse = new Button() { Text = "Mégse", Left = 235, Top = 76, DialogResult = DialogResult.Cancel };
			// Enter presses OK and Esc presses Mégse; each button's DialogResult closes the modal
			// dialog and sets the result that the properties check.
			AcceptButton = ok;
			CancelButton = megse;
			Controls.AddRange(new Control[] {
				new Label() { Text = "Jelszó:", Left = 10, Top = 15, Width = 95 }, jelszoMezo,
				new Label() { Text = "Aláíró kulcs:", Left = 10, Top = 45, Width = 95 }, alairoKulcsMezo,
				ok, megse });
		}

		public void ShowModal()
		{
			ShowDialog();
		}

		public string Jelszo
		{
			// Closing with the window's X also leaves DialogResult at Cancel, so this returns null
			// then too.
			get { return DialogResult == DialogResult.OK ? jelszoMezo.Text : null; }
		}

		public string AlairoKulcs
		{
			get { return DialogResult == DialogResult.OK ? alairoKulcsMezo.Text : null; }
		}
	}
}
