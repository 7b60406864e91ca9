/*
 * Holds comments arranged as groups of rows of columns, and looks one up by group id, row position
 * and column position.
 */
using System.Collections.Generic;

namespace TDBEditor
{
	public class CommentTable
	{
		public string description { get; set; }
		public int version { get; set; }
		public string columnTag { get; set; }
		public List<string> columnFonts { get; set; }
		public List<Group> groups { get; set; }

		public class Group
		{
			public string name { get; set; }
			public int id { get; set; }
			public List<Row> comments { get; set; }
		}

		public class Row
		{
			public int pos { get; set; }
			public List<Column> cols { get; set; }
		}

		public class Column
		{
			public int pos { get; set; }
			public string comment { get; set; }
		}

		/// <summary>
		/// Scans every group whose id matches, then rows and columns by pos, and returns the first
		/// match, so later duplicates are never reached; no match gives an empty string.
		/// </summary>
		public string GetComment(int group, int row, int col = 0)
		{
			foreach (var g in groups)
			{
				if (g.id == group)
				{
					foreach (var r in g.comments)
					{
						if (r.pos == row)
						{
							foreach (var c in r.cols)
							{
								if (c.pos == col)
								{
									return c.comment;
								}
							}
						}
					}
				}
			}
			return "";
		}
	}
}
