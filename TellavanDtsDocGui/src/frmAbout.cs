/*
 * Builds a fixed About dialog in code, with no designer file. One label shows all four parts of
 * the library assembly's version, another shows the licence state, and an OK button closes the
 * dialog with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Tellavan.DtsDocLib;

namespace Tellavan.DtsDoc_Gui
{
	/// <summary>
	/// The About box: program version and licence state, closed with OK.
	/// </summary>
	public class frmAbout : Form
	{
		public frmAbout()
		{
			Text = "About dtsdoc";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(320, 112);

			Label lblVersion = new Label();
			lblVersion.Name = "lblVersion";
			lblVersion.Location = new Point(16, 16);
			lblVersion.Size = new Size(288, 20);
			lblVersion.Font = new Font(Font, FontStyle.Bold);
			lblVersion.Text = "dtsdoc v. " + HelperClass.GetAppVersion(true);

			Label lblLicence = new Label();
			lblLicence.Name = "lblLicence";
			lblLicence.Location = new Point(16, 40);
			lblLicence.Size = new Size(288, 20);
			// IsRegistered and GetLicenceName share HelperClass's cached result, so the licence
			// file is read at most once per run, however often the box opens.
			lblLicence.Text = HelperClass.IsRegistered()
				? "registered to " + HelperClass.GetLicenceName()
				: "Demo version, please register";

			Button btnOK = new Button();
			btnOK.Name = "btnOK";
			btnOK.Text = "OK";
			btnOK.Location = new Point(232, 76);
			btnOK.Size = new Size(75, 23);
			btnOK.DialogResult = DialogResult.OK;

			Controls.Add(lblVersion);
			Controls.Add(lblLicence);
			Controls.Add(btnOK);
			// Enter and Esc both press OK, so either one closes the dialog with DialogResult.OK.
			AcceptButton = btnOK;
			CancelButton = btnOK;
		}
	}
}
