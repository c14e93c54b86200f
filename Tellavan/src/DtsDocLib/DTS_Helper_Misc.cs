using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using DTS;

namespace Tellavan.DtsDocLib
{
	/// <summary>
	/// Builds and draws the tree of package calls.
	/// </summary>
	public partial class PackageCallTree: IDisposable
	{
		const int IMAGE_MARGIN = 15;
		const int BOX_INNER_MARGIN = 5;
		const int RECTANGLE_HEIGHT = 60;
		const int HEAD_ARROW_WIDTH = 10;
		const int HEAD_ARROW_HEIGHT = 8;

        private Package2Class seedPackage;
		private TaskNode root;
        private string loginPassword;
        private ArrayList inserted = new ArrayList();

		private int deepLevel = 0;
		private int line = 0;
		int indent = 125;
		int vindent = 85;
		int RECTANGLE_MAX_WIDTH = 150;
		Color RECTANGLE_COLOR2 = Color.White;
		Color RECTANGLE_COLOR1 = Color.AliceBlue;
		Color RECTANGLE_ERROR_COLOR2 = Color.White;
		Color RECTANGLE_ERROR_COLOR1 = Color.MistyRose;

		Font boldFont;
		Font smallFont;
		Font normalFont;
		StringFormat format;
		SolidBrush brush;
		Image packageImage;
		Image executePackageImage;
		Pen arrowsPen;

		int maxWidth = 0;

		public PackageCallTree(Package2Class p, string usePassword)
		{
			seedPackage = p;
			loginPassword = usePassword;
		}

		/// <summary>
		/// First step, we gotta retrieve the graph data (all the packages calls).
		/// </summary>
		public void BuildTree()
		{
			string pServer = string.Empty;

			// First in the tree has no called package
			foreach(Task t in seedPackage.Tasks)
				if (t.CustomTaskID == "DTSExecutePackageTask")
				{
					pServer = ((ExecutePackageTask)t.CustomTask).ServerName;
				}
			root = new TaskNode(seedPackage.Name,string.Empty,pServer,null);

			// Getting all chikdren tasks (package Executes)
			root.TaskNodes = GetChildNodes(seedPackage);
		}

		private TaskNodeCollection GetChildNodes(Package2Class pack)
		{
			bool loginError = false;
            bool isLoop = false;
			TaskNodeCollection tc = new TaskNodeCollection();

			foreach (Task t in pack.Tasks)
			{
				if (t.CustomTaskID == "DTSExecutePackageTask")
				{
					ExecutePackageTask eptask = (ExecutePackageTask)t.CustomTask;
                    Package2Class p2c = null;
					// First we call the subpackage
					try
					{
                        string pwd = eptask.ServerPassword;
                        // A missing stored password is replaced by the caller's password only for
                        // SQL logins; trusted connections keep the task's value.
                        if (!eptask.UseTrustedConnection && (pwd == null))
                            pwd = loginPassword;

						if (eptask.FileName != null && eptask.FileName.Length > 0)
							p2c = DtsManager.GetPackageFromFileSystem(eptask.FileName,eptask.PackagePassword,
								eptask.PackageID, eptask.VersionID, eptask.PackageName);
						else
							p2c = DtsManager.GetPackageFromServer(eptask.ServerName,
																	eptask.ServerUserName,
																	pwd,
																	eptask.UseTrustedConnection,
																	eptask.PackagePassword,
																	eptask.PackageID, 
																	eptask.VersionID, 
																	eptask.PackageName );
					}
					catch(System.Runtime.InteropServices.COMException ex)
					{
						// user cannot login in this SQL Instance
						if (ex.ErrorCode == unchecked((int)0x80040E4D)) 
							loginError = true;
					}
					catch(FileNotFoundException)
					{
					}
					// A subpackage that cannot be loaded for any other reason is marked the same way.
					if (p2c == null)
						loginError = true;
					
					TaskNode t2 = new TaskNode(eptask.PackageName,t.Description,eptask.ServerName,null);

					// The key joins package name, description and server. The list holds only the
					// calls on the path from the root to here, so only a package that calls its own
					// ancestor is marked as a loop.
					if (inserted.Contains(eptask.PackageName + eptask.Description + eptask.ServerName))
					{
						// Execution loop!! package is executing itself!
						isLoop = true;
						// A repeated package is drawn with the error colour and its children are
						// not expanded, which stops endless recursion.
						loginError = true;
					}
					else
						inserted.Add(eptask.PackageName + eptask.Description + eptask.ServerName);

					if (loginError)
						t2.LoginError = true;
					// Both flags are reset for each execute task so that a failure in one sibling
					// does not mark the next one.
					loginError = false;

					// our children
                    if ((p2c != null) && (!isLoop))
						t2.TaskNodes = GetChildNodes(p2c);
					if (!isLoop)
						inserted.Remove(eptask.PackageName + eptask.Description + eptask.ServerName);
                    isLoop = false;

					tc.Add(t2);
				}
			}
			return tc;
		}

		/// <summary>
		/// Then we have to calculate the tree dimension... with this, we calculate Width and Line numbers.
		/// </summary>
		public Bitmap DrawTree()
		{
			// With no child packages there is nothing to draw, and the caller gets null.
			if(root.TaskNodes.Count == 0)
				return null;

			Bitmap dummyImage = new Bitmap(10,10);
			Graphics gTemp = Graphics.FromImage(dummyImage);
			gTemp.Clear(Color.White);

			boldFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			smallFont = new System.Drawing.Font("Tahoma", 7F);
			normalFont = new System.Drawing.Font("Tahoma", 8F);

			format = new StringFormat(StringFormatFlags.NoWrap);
			format.Trimming = StringTrimming.EllipsisCharacter;

			brush = new SolidBrush(Color.Black);
			arrowsPen = new Pen(Color.DarkBlue);

			// First of all, we retrieve the Images needed
			// and calculate the total Bitmap needed width and height.
			deepLevel = 1;
			// This pass counts one line per node, root included, and widens the boxes to fit the
			// longest package name. Both values must be known before the bitmap is created.
			CalculateBounds(root,gTemp);

			gTemp.Dispose();
			dummyImage.Dispose();


			packageImage = Image.FromFile(Path.Combine(HelperClass.GetImagesFullPath(),"package16.gif"));
			executePackageImage = Image.FromFile(Path.Combine(HelperClass.GetImagesFullPath(),"executedts.gif"));
			
			// Create a bitmap
			Bitmap bt = new Bitmap(maxWidth,line * vindent);
			Graphics g = Graphics.FromImage(bt);
			
			// set smoothing mode for bitmap
			g.SmoothingMode = SmoothingMode.HighQuality;
			g.Clear(Color.White);
			// The line and depth counters were changed by CalculateBounds. They must be reset
			// before each drawing pass, because both passes place items from these counters.
			line = 0;
			deepLevel = 0;
			// Connectors are drawn before the boxes so the boxes paint over the line ends.
			DrawLines(root,g);
			line = 0;
			deepLevel = 0;
			DrawNode(root,g);
			format.LineAlignment = StringAlignment.Center;
			format.Alignment = StringAlignment.Center;
			format.Trimming = StringTrimming.None;
			
			
			if (!HelperClass.IsRegistered())
				g.DrawString(HelperClass.GetDemoMessage(),
					new System.Drawing.Font("Arial",24, System.Drawing.FontStyle.Bold),
					new SolidBrush(Color.FromArgb(75,Color.Red)),
					new Rectangle(0,0,bt.Width,bt.Height), 
					format);

			g.Dispose();
			return bt;
		}

		private void DrawLines(TaskNode node, Graphics g)
		{
			for(int i=0;i<node.TaskNodes.Count;i++)
			{
				
				int x = IMAGE_MARGIN+(deepLevel*indent);
				int y = IMAGE_MARGIN+(line*vindent);
				// The vertical connector at x+12 runs from this row down to the next row, plus 10
				// pixels.
				g.DrawLine(arrowsPen,x + 12,y,x + 12,y + vindent + 10);

				deepLevel ++;
				line ++;
				int line2 = line;
				DrawLines(node.TaskNodes[i],g);
				// When the child subtree used more than one row and more siblings follow, the
				// connector is extended past the subtree to reach the next sibling.
				if (line-line2 >=1 && i<node.TaskNodes.Count-1)
					g.DrawLine(arrowsPen,x + 12,y,x + 12,y + (vindent * (line+1-line2)) + 10);

				deepLevel --;
			}
		}

		private void DrawBackground(TaskNode node, Graphics g)
		{
			Rectangle rectangle = CalcRectangle();

			using(SolidBrush shadow = new SolidBrush(Color.DarkGray))
				g.FillRectangle(shadow,rectangle.X ,rectangle.Y,
					rectangle.Width +2, rectangle.Height +2);
			Brush brush;
			if (node.LoginError)
				brush = new LinearGradientBrush(rectangle,RECTANGLE_ERROR_COLOR1,RECTANGLE_ERROR_COLOR2, LinearGradientMode.Horizontal);
			else
				brush = new LinearGradientBrush(rectangle,RECTANGLE_COLOR1,RECTANGLE_COLOR2, LinearGradientMode.Horizontal);
			g.FillRectangle(brush, rectangle);
			using(Pen p = new Pen(Color.Black))
				g.DrawRectangle(p, rectangle);
			brush.Dispose();
		}
		private void DrawContent(TaskNode node, Graphics g)
		{
			int x = IMAGE_MARGIN+(deepLevel * indent);
			int y = IMAGE_MARGIN+(line * vindent);
			

			// draw package image
			g.DrawImage(packageImage,x+BOX_INNER_MARGIN,y+BOX_INNER_MARGIN);

			// Draw Execute Package image
			g.DrawImage(executePackageImage ,x+BOX_INNER_MARGIN ,y+RECTANGLE_HEIGHT -BOX_INNER_MARGIN - executePackageImage.Height);

			Rectangle r = 
				new Rectangle(x + 18 + BOX_INNER_MARGIN,
					y,
					RECTANGLE_MAX_WIDTH - 18 - BOX_INNER_MARGIN,24);


			// for the next 2 strings we create a new format very aligned to center
			using(StringFormat tFormat = (StringFormat)format.Clone())
			{
				tFormat.LineAlignment = StringAlignment.Center;
				g.DrawString(node.PackageName,boldFont,brush,r,tFormat);
				
				// Three text rows: the name in the top 24 pixels, the server 24 pixels down, and
				// the task 12 pixels below that. All are clipped to the box width with an
				// ellipsis.
				r.Y = r.Y + 24;
				g.DrawString(" on " + node.ServerName,smallFont,brush,r,format);

				r.Y = r.Y + 12;
				g.DrawString(node.TaskName,normalFont,brush,r,tFormat);
			}
		}

		private Rectangle CalcRectangle()
		{
			int x = IMAGE_MARGIN+(deepLevel * indent);
			int y = IMAGE_MARGIN+(line * vindent);
			return new Rectangle(x,y,RECTANGLE_MAX_WIDTH, RECTANGLE_HEIGHT);
		}

		// First step to calculate the tree dim's
		private void CalculateBounds(TaskNode node, Graphics g)
		{
			// The box width only grows, so every box gets the width of the longest bold name plus
			// 40 pixels for the icon and padding.
			RECTANGLE_MAX_WIDTH = Math.Max((int)g.MeasureString(node.PackageName,boldFont).Width + 40,RECTANGLE_MAX_WIDTH);
			float tbound = RECTANGLE_MAX_WIDTH + (deepLevel * indent);
			if (tbound > maxWidth)
				maxWidth = (int)(tbound)+30;
			deepLevel ++;
			line ++;
			foreach(TaskNode t2 in node.TaskNodes)
				CalculateBounds(t2,g);
			deepLevel --;
		}

		public void Dispose()
		{
			if(packageImage != null)
				packageImage.Dispose();
			if(executePackageImage != null)
				executePackageImage.Dispose();
			if(brush != null)
				brush.Dispose();
			if(arrowsPen != null)
				arrowsPen.Dispose();
			if(boldFont != null)
				boldFont.Dispose();
			if(smallFont != null)
				smallFont.Dispose();
			if(normalFont != null)
				normalFont.Dispose();
			if(format != null)
				format.Dispose();
		}
	}
	
	class TaskNode
	{
		public TaskNode Parent;
		public TaskNodeCollection TaskNodes;

		private string packageName;
		private string taskName;
		private string serverName;
		private bool loginError;

		public string PackageName
		{ set{packageName = value;} get{return packageName;} }
		public string TaskName
		{ set{taskName = value;} get{return taskName;} }
		public string ServerName
		{ set{serverName = value;} get{return serverName;} }
		public bool LoginError
		{ set{loginError = value;} get{return loginError;} }
		
		public TaskNode(string packageName, string taskName, string serverName, TaskNode parent)
		{
			TaskNodes = new TaskNodeCollection();

			this.packageName = packageName;
			this.taskName = taskName;
			this.serverName = serverName;
			Parent = parent;
		}
		/// <summary>
		/// Matches this node's task name, then each ancestor in turn through Parent.
		/// </summary>
		public bool Contains(string taskName)
		{
			if (this.taskName == taskName)
				return true;
			else if (Parent != null)
				return Parent.Contains(taskName);
			else
				return false;
		}
        public int GetTotalSubNodes()
        {
            int count = TaskNodes.Count;
            foreach (TaskNode n in TaskNodes)
                count += n.GetTotalSubNodes();
            return count;
        }
	}
	internal class TaskNodeCollection : 
		CollectionBase
	{ 
		public TaskNode this[int index] 
		{
			get
			{
				return ((TaskNode)(List[index]));
			}
			set
			{
				List[index] = value;
			}
    
		}

		public void Add(TaskNode taskNode ) 
		{
			// Parent stays as the node was made with, so Contains walks up to the root and ends.
			List .Add(taskNode);
		}

		public void Del(TaskNode taskNode ) 
		{ 
			List .Remove(taskNode); 
		} 
        
		
		public bool Contains(string taskName)
		{
			for(int i=0; i < this.List.Count; i ++)
				if (((TaskNode)this.List[i]).TaskName == taskName || ((TaskNode)this.List[i]).Contains(taskName))
						return true;
			return false;
		}
	} 
	
	public class SqlHelper
	{
		#region  Import DLL ODBC32 procedures
		[System.Runtime.InteropServices.DllImport("odbc32.dll")] 
		private static extern short SQLAllocHandle ( 

			short handleType, 

			IntPtr inputHandle, 

			out IntPtr outputHandlePtr ); 

		[System.Runtime.InteropServices.DllImport("odbc32.dll")]     
		private static extern short SQLSetEnvAttr ( 
			IntPtr environmentHandle, 
			int attribute, 
			IntPtr valuePtr, 
			int stringLength 
			);

		[System.Runtime.InteropServices.DllImport("odbc32.dll")]     
		private static extern short SQLSetConnectAttr ( 

			IntPtr environmentHandle, 
			int attribute, 
			IntPtr valuePtr, 
			int stringLength 
			);

		[System.Runtime.InteropServices.DllImport("odbc32.dll")]     
		private static extern short SQLFreeHandle ( 

			short hType, 
			IntPtr Handle 
			);

		/// <summary>
		/// The input and output buffers are ANSI strings. The output buffer's capacity must match
		/// the bufferLength passed in.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("odbc32.dll",CharSet = System.Runtime.InteropServices.CharSet.Ansi)] 
		private static extern short SQLBrowseConnect ( 
			IntPtr handleConnection,  
			System.Text.StringBuilder inConnection,
			short stringLength,
			System.Text.StringBuilder outConnection,
			short bufferLength,
			out short stringLength2Ptr );  
		#endregion

		// Length of the out connection results buffer
		// Much more than sufficient to hold a server name
		private const short DEFAULT_RESULT_SIZE = 1024;

		// Delimiters for the returned string
		// The output string will be presented in the form:
		//       SQL SERVER:Server={Server1,Server2,Server3}
		// We need to parse into an array of the individual
		// server names
		private const string START_STR = "{";
		private const string END_STR = "}";

		// ODBC Driver & Handle Types
		private const string SQL_DRIVER_STR = "DRIVER=SQL SERVER";
		private const short SQL_SUCCESS = 0;
		private const short SQL_HANDLE_ENV = 1;
		private const short SQL_HANDLE_DBC = 2;
		private const int SQL_ATTR_ODBC_VERSION = 200;
		private const int SQL_OV_ODBC3 = 3;


		// These constants are not defined in any odbc spec
		// We discovered these values in an obscure C++ sample
		// Used to set connection properties. 
		private const int SQL_COPT_SS_BASE = 1200;
		private const int SQL_INTEGRATED_SECURITY = 1203;
		private const int SQL_IS_ON = 1;
		//Indicates that the server of the driver needs additional data
		private const short SQL_NEED_DATA = 99;
		
		/// <summary>
		/// Returns an array of string containing the SQL Servers found
		/// </summary>
		/// <returns>string[]</returns>
		public string[] EnumerateSQLServers()
		{
			return RetrieveInformation(SQL_DRIVER_STR,false,false);
		}
		
		/// <summary>
		/// Returns an array of string containing the SQL Databases of the provided Server
		/// </summary>
		/// <param name="sqlServer">The name of the SQL Server to enumerate Databases</param>
		/// <param name="userName">The user name to be used to enumerate Databases</param>
		/// <param name="password">The password for the provided user name </param>
		/// <param name="useWindowsAuthentication">If true Windows credentials will be used and the userName field is ignored</param>
		/// <returns>string[]</returns>
		public string[] EnumerateSQLServerDatabases(string sqlServer,string userName, string password,bool useWindowsAuthentication)
		{
			// If Windows Authentication, discard the passed userName
			if (useWindowsAuthentication)
				userName = string.Empty;

			//format the command strings with the supplied server and login credentials
			return RetrieveInformation(@"DRIVER=SQL SERVER;SERVER=" + sqlServer + ";UID=" + userName + ";PWD=" + password ,useWindowsAuthentication,true);
		}
		
		/// <summary>
		/// Encapsulates the handlers and variables needed to retrieve information from ODBC32
		/// </summary>
		/// <param name="InputParam">String containing the command to pass to ODBC for Browsing the network </param>
		/// <param name="useWindowsAuthentication">If true then the Windows username and password are to be used</param>
		/// <param name="retrievingDatabases">If true then the information returned is a list of DataBases</param>
		/// <returns>string[]</returns>
		private string[] RetrieveInformation(string InputParam, bool useWindowsAuthentication, bool retrievingDatabases)
		{
			//ODBC handles
			IntPtr HandleEnv = IntPtr.Zero;
			IntPtr HandleConn = IntPtr.Zero;

			//convert command string for ODBC call
			System.Text.StringBuilder inConnection = new System.Text.StringBuilder(InputParam); 
			short stringLength1    = (short)inConnection.Length; 
			//return buffer

			System.Text.StringBuilder outConnection = new System.Text.StringBuilder(DEFAULT_RESULT_SIZE);
			short stringLength2 = 0; 
		
			try
			{
				//Setup ODBC, create handles, use trusted connections
				if(SQLAllocHandle(SQL_HANDLE_ENV, HandleEnv, out HandleEnv) == SQL_SUCCESS)
				{
					// ODBC requires the version attribute on the environment before a connection
					// handle can be allocated from it.
					if(SQLSetEnvAttr(HandleEnv,SQL_ATTR_ODBC_VERSION,(IntPtr)SQL_OV_ODBC3,0) == SQL_SUCCESS)
					{
						if(SQLAllocHandle(SQL_HANDLE_DBC, HandleEnv, out HandleConn) == SQL_SUCCESS)
						{
							//default to using Windows credientials
							// Integrated security is set on the connection handle before the
							// browse call. The return value is not checked.
							if (useWindowsAuthentication)
									SQLSetConnectAttr(HandleConn,SQL_INTEGRATED_SECURITY,(IntPtr)SQL_IS_ON,0);
							
							// Call ODBC
							if (SQL_NEED_DATA == SQLBrowseConnect(HandleConn, inConnection, stringLength1, outConnection, DEFAULT_RESULT_SIZE, out stringLength2))
							{
								if (SQL_NEED_DATA != SQLBrowseConnect(HandleConn, inConnection, stringLength1, outConnection, DEFAULT_RESULT_SIZE, out stringLength2))
									throw new ApplicationException("No Data Returned.");
							}
						}
					}
				}
			}
			catch(Exception)
			{
				// Any failure, including the "No Data Returned." exception, is reported as this
				// one message.
				throw new ApplicationException("Cannot Locate SQL Server.");
			}
			finally
			{
				// The connection is freed before the environment, because ODBC requires child
				// handles to be released first. Zero handles are skipped.
				FreeConnection(HandleConn, SQL_HANDLE_DBC);
				FreeConnection(HandleEnv, SQL_HANDLE_ENV);
			}
			
			//depending on the command used to call ODBC, process the returning string 
			//of sql servers or databases
            string sqlOut = outConnection.ToString();
            if (sqlOut.Length > 0)
                if ((retrievingDatabases) && (sqlOut.Substring(0, 9) != "*DATABASE"))
                {
                    return null;
                }
                else
                    return ParseSQLOutConnection(outConnection.ToString());
            else
                return null;
		}

		/// <summary>
		/// Parse the returning ODBC string for the sql servers or databases
		/// </summary>
		/// <param name="outConnection">string containing the out put string</param>
		/// <returns>A string array containing the found sql servers or databases</returns>
		private string[] ParseSQLOutConnection(string outConnection)
		{
			// Takes the text between the first "{" and the first "}". For "Server={A,B}" the
			// result is ["A","B"].
			int strStart = outConnection.IndexOf(START_STR) + 1;
			int len = (outConnection.IndexOf(END_STR)) - strStart;
			//didn't find a match
            //If strStart = 0 and len = -1 then there are no SQL Servers
			if (strStart > 0 && len > 0)
				outConnection = outConnection.Substring(strStart,len);
			else
				outConnection = string.Empty;


			return outConnection.Split(",".ToCharArray());
		}

		/// <summary>
		/// Releases the passed in ODBC connection or environment handle
		/// </summary>
		/// <param name="handleToFree">IntPtr representation of the handle to free</param>
		/// <param name="handleType">ODBC handle type of the handle to free</param>
		private void FreeConnection(IntPtr handleToFree, short handleType)
		{
			if(handleToFree != IntPtr.Zero)
				SQLFreeHandle(handleType,handleToFree);
		}
	}
}
