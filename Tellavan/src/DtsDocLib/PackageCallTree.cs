using System;
using System.Drawing;

namespace Tellavan.DtsDocLib
{
	public partial class PackageCallTree
	{
		/// <summary>
		/// Draws the node at the current line and depth, then each child one level deeper on the
		/// following lines, counting lines as DrawLines and CalculateBounds do. A child gets an
		/// arrow from the end of its parent's connector, 10 pixels below its top, to its box.
		/// </summary>
		private void DrawNode(TaskNode node, Graphics g)
		{
			int x = IMAGE_MARGIN+(deepLevel*indent);
			int y = IMAGE_MARGIN+(line*vindent)+10;
			if (deepLevel > 0)
			{
				g.DrawLine(arrowsPen,x - indent + 12,y,x - HEAD_ARROW_WIDTH,y);
				using(Brush b = new SolidBrush(arrowsPen.Color))
					g.FillPolygon(b,new Point[] {new Point(x,y),
						new Point(x - HEAD_ARROW_WIDTH,y - HEAD_ARROW_HEIGHT/2),
						new Point(x - HEAD_ARROW_WIDTH,y + HEAD_ARROW_HEIGHT/2)});
			}
			DrawBackground(node,g);
			DrawContent(node,g);
			deepLevel ++;
			foreach(TaskNode child in node.TaskNodes)
			{
				line ++;
				DrawNode(child,g);
			}
			deepLevel --;
		}
	}
}
