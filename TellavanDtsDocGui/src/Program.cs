/*
 * Starts the GUI by running the main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace Tellavan.DtsDoc_Gui
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new DtsDocForm());
		}
	}
}
