using System;
using System.Collections;
using System.Data;
using System.Drawing.Printing;

namespace WelleTor
{
	/// <summary> 
	/// 导出数据，设置属性用 
	/// </summary> 
	public class ExportParameter
	{
		/// <summary> Initializes a new instance of the <see cref="ExportParameter"/> class.</summary> 
		public ExportParameter()
		{
			// The defaults describe A4: 8.27in by 11.69in.
			this.Theme = "tweed";
			this.tableDataSource = new DataTable();
			this.pagesize = "A4";
			this.pagewidth = "8.27in";
			this.needFooter = true;
			this.FooterText = "制表人：  审核人：  审批人：  日期：";
			this.needPageNumber = true;
			this.pageheight = "11.69in";
		}

		/// <summary> Gets the record count. </summary> 
		public string RecordCount
		{
			get
			{
				// Returned as text, for example "42" for 42 rows.
				return this.tableDataSource.Rows.Count.ToString();
			}
		}

		/// <summary> format of the report pagesize </summary> 
		public string PageSize
		{
			get { return pagesize; }
			set
			{
				// The name is stored even when no printer matches it, so the width and height may
				// then still describe the earlier size.
				pagesize = value;
				IEnumerator enumerator;
				// With no usable printer, the setter returns and the old width and height stay.
				try { enumerator = new PrinterSettings().PaperSizes.GetEnumerator(); } catch (InvalidPrinterException) { return; }
				try
				{
					while (enumerator.MoveNext())
					{
						PaperSize paperSize = (PaperSize)enumerator.Current;
						// Paper names must match exactly.
						if (paperSize.PaperName != this.pagesize)
							continue;
						// PaperSize values are in hundredths of an inch, so 827 becomes "8.27in".
						// Invariant culture keeps the decimal point a dot.
						this.pagewidth = (paperSize.Width / 100.0).ToString(System.Globalization.CultureInfo.InvariantCulture) + "in";
						this.pageheight = (paperSize.Height / 100.0).ToString(System.Globalization.CultureInfo.InvariantCulture) + "in";
						break;
					}
				}
				finally
				{
					// Disposes the enumerator, as foreach would.
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
						disposable.Dispose();
				}
			}
		}

		/// <summary> format of the report pagewidth </summary> 
		public string PageWidth
		{
			get { return pagewidth; }
		}

		/// <summary> format of the report pageheight </summary> 
		public string PageHeight
		{
			get { return pageheight; }
		}

		/// <summary> 导出文件路径 </summary> 
		public string FileName;

		/// <summary> 导出文件格式类型 </summary> 
		public FileType FileType;

		/// <summary> 报表标题 </summary> 
		public string ReportTitle;

		/// <summary> 报表适用范围 </summary> 
		public string ReportScope;

		/// <summary> 报表描述 </summary> 
		public string Description;

		/// <summary> 报表主题(报表预定义模板) </summary> 
		public string Theme;

		public string ImageName;

		/// <summary> 是否需要附件说明? </summary> 
		public bool needFooter;

		/// <summary> 是否需要行号? </summary> 
		public bool needPageNumber;

		/// <summary>是否需要打印一个logo;</summary> 
		public bool needLogo;

		/// <summary> 导出数据的类型集合 （预留字段） </summary> 
		public DataTable tableDataSource;

		public string FooterText;

		string pagesize;
		string pagewidth;
		string pageheight;
	}
}
