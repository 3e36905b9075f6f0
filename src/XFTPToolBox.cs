/*
 * A form that imports a job folder into a tree and lists the result files of each configuration
 * subfolder. It also reduces one result file's measured curves to a worst-case margin per test
 * against the limits in standard.ini. ImportJob builds the job node and its configuration
 * children. ActivateJob then stores the node in nodeActive, fills the job fields from job.ini
 * through GetKeyValue and refills listRet through GenerateResultList. The two Handle methods read
 * fixed-size blocks of a result file with GetDetailData, keep one worst value per frequency point
 * with GetArrayData, subtract the matching limit row from GetLimitData with ShortArrayMinus, and
 * write the smallest margin in dB into listRetSimple.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using toolbox.Properties;

namespace toolbox
{
	/// <summary>
	/// Node levels of treeRet: the root "Project", and one node per imported job under it.
	/// </summary>
	enum TreeViewLevel
	{
		Level_Prj = 0,
		Level_Config = 1
	}

	public partial class XFTPToolBox : Form
	{
		private string _strStdFile;			//standard.ini beside the executable
		private List<string> _testItems = new List<string>();
		private float[][] _datTest;
		private int _nPageCount;
		private int _nPageNumber;
		private BufferedGraphicsContext _ptMemContext;
		private BufferedGraphics _ptMem;
		private Graphics _dcMem;
		/// <summary>
		/// The job node whose data fills the job fields and result lists; it is null until the
		/// first import, and UpdateJobInfo reads its Tag as the job folder path.
		/// </summary>
		private TreeNode nodeActive;
		/// <summary>
		/// Mouse position, relative to treeRet, of the last right-button press.
		/// </summary>
		private Point ptPopup;
		private RGForm formRG;
		private TelForm formTel;
		private SummaryForm formSumm;

		public XFTPToolBox()
		{
			InitializeComponent();
			// Built the way DetailForm builds _fileStd: everything up to the last backslash of
			// the executable path, then the file name.
			_strStdFile = Application.ExecutablePath.Substring(0, (Application.ExecutablePath.LastIndexOf("\\")+1));
			// If the executable path had no backslash, LastIndexOf gives -1, the substring is
			// empty, and the bare file name is then resolved against the current directory.
			_strStdFile += "standard.ini";
		}

		/// <summary>
		/// Returns the nLength bytes at nOffset of strFile, or null when the file can't be read or
		/// is too short.
		/// </summary>
		public static byte[] GetDetailData(string strFile, int nOffset, int nLength)
		{
			// Only IOException, which includes a missing file or folder, and
			// UnauthorizedAccessException become null; other exceptions, such as ArgumentException
			// for an empty path, reach the caller.
			try
			{
				using (FileStream fs = new FileStream(strFile, FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					// The sum is taken in long so a large offset plus length can't wrap past
					// int.MaxValue and slip through; e.g. offset 56 with length 128 needs a file
					// of at least 184 bytes.
					if (fs.Length < (long)nOffset + nLength)
						return null;
					byte[] data = new byte[nLength];
					fs.Seek(nOffset, SeekOrigin.Begin);
					int nRead = 0;
					// Read may return fewer bytes than asked, so the loop keeps filling the rest
					// of the buffer from where the last read stopped.
					while (nRead < nLength)
					{
						int n = fs.Read(data, nRead, nLength - nRead);
						// Zero means the end of the file came before nLength bytes, e.g. if the
						// file shrank after the length check.
						if (n == 0)
							return null;
						nRead += n;
					}
					return data;
				}
			}
			catch (IOException)
			{
				return null;
			}
			catch (UnauthorizedAccessException)
			{
				return null;
			}
		}

		/// <summary>
		/// Returns the text after "strKey=" in strFile, one KEY=value a line, or null when the file
		/// or the key is missing. Lines without '=' and [section] lines are skipped.
		/// </summary>
		private static string GetKeyValue(string strFile, string strKey)
		{
			// Every call reads the file again from its start, so a caller asking for many keys
			// reads it once per key.
			if (!File.Exists(strFile))
				return null;
			foreach (string strLine in File.ReadLines(strFile))
			{
				// The line splits at its first '=', so a value may itself hold '='; the line
				// "A=b=c" gives "b=c" for key A.
				int nPos = strLine.IndexOf('=');
				if (nPos < 0 || strLine.TrimStart().StartsWith("["))
					continue;
				// Keys compare exactly and case-sensitively after trimming; the first matching
				// line wins whatever section it sits in, and a key with nothing after '=' gives an
				// empty string, not null.
				if (strLine.Substring(0, nPos).Trim() == strKey)
					return strLine.Substring(nPos + 1).Trim();
			}
			return null;
		}

		/// <summary>
		/// The first nCount values of strKey in standard.ini, in tenths of a dB, or null when the
		/// file or the key is missing or holds fewer values.
		/// </summary>
		public static short[] GetLimitData(string strFile, int nCount, string strKey)
		{
			string strValue = GetKeyValue(strFile, strKey);
			if (strValue == null)
				return null;
			// Values beyond nCount are ignored; e.g. "10, 25, 40" with nCount 2 gives {10, 25}.
			string[] arrValue = strValue.Split(',');
			if (arrValue.Length < nCount)
				return null;
			short[] nLimits = new short[nCount];
			for (int i = 0; i < nCount; i++)
			{
				// Parsing isn't guarded: an empty or non-numeric entry, or one outside
				// -32768..32767, throws to the caller instead of returning null.
				nLimits[i] = short.Parse(arrValue[i].Trim(), CultureInfo.InvariantCulture);
			}
			return nLimits;
		}

		/// <summary>
		/// The frequency axis strKey of standard.ini in MHz, or null when the file or key is missing.
		/// </summary>
		public static float[] GetFreq(string strFile, string strKey)
		{
			string strValue = GetKeyValue(strFile, strKey);
			if (strValue == null)
				return null;
			// Invariant culture makes '.' the decimal sign whatever the system locale; every entry
			// is parsed, so a trailing comma leaves an empty entry that makes float.Parse throw.
			return strValue.Split(',').Select(str => float.Parse(str.Trim(), CultureInfo.InvariantCulture)).ToArray();
		}

		/// <summary>
		/// For each of the nCount points, the largest value over the nColumn curves of data (the
		/// smallest when bMin). Curve c's point i is the little-endian short at byte
		/// 2 * (c * nCount + i). No caller sets bReserved.
		/// </summary>
		public static short[] GetArrayData(byte[] data, int nCount, int nColumn, bool bMin = false, bool bReserved = false)
		{
			// data must hold at least 2 * nColumn * nCount bytes or BitConverter throws; e.g. 16
			// points of 4 curves need 128 bytes. With nColumn 0 every point stays 0.
			short[] nResult = new short[nCount];
			for (int i = 0; i < nCount; i++)
			{
				for (int c = 0; c < nColumn; c++)
				{
					short nValue = BitConverter.ToInt16(data, 2 * (c * nCount + i));
					// The first curve seeds each point and later curves replace it only when
					// larger, or smaller with bMin; e.g. 12, 17, 9, 15 at one point give 17, or 9
					// with bMin.
					if (c == 0 || (bMin ? nValue < nResult[i] : nValue > nResult[i]))
						nResult[i] = nValue;
				}
			}
			return nResult;
		}

		/// <summary>
		/// a[i] -= b[i] in place; the caller reads the difference from a.
		/// </summary>
		public static void ShortArrayMinus(short[] a, short[] b)
		{
			// The loop runs over a's length, so b must be at least as long; e.g. a = {245, 230}
			// and b = {230, 250} leave a = {15, -20}.
			for (int i = 0; i < a.Length; i++)
			{
				a[i] -= b[i];
			}
		}

		/// <summary>
		/// Fills the 13 job fields from job.ini in the folder of the active job. A missing key leaves
		/// its field empty.
		/// </summary>
		private void UpdateJobInfo()
		{
			// nodeActive must be set before the call, as ActivateJob does. With no job.ini every
			// field is cleared, and each line below reads the file again.
			string strIni = Path.Combine((string)nodeActive.Tag, "job.ini");
			textJobID.Text = GetKeyValue(strIni, "Inspector_JobID") ?? "";
			textOperator.Text = GetKeyValue(strIni, "Inspector_Operator") ?? "";
			textComp.Text = GetKeyValue(strIni, "Inspector_Company") ?? "";
			textPhone.Text = GetKeyValue(strIni, "Inspector_Tel") ?? "";
			textDate.Text = GetKeyValue(strIni, "Inspector_Date") ?? "";
			textJobIDS.Text = GetKeyValue(strIni, "Site_JobID") ?? "";
			textCompanyS.Text = GetKeyValue(strIni, "Site_Company") ?? "";
			textAddressS.Text = GetKeyValue(strIni, "Site_Address") ?? "";
			textCityS.Text = GetKeyValue(strIni, "Site_City") ?? "";
			textContactS.Text = GetKeyValue(strIni, "Site_Contact") ?? "";
			textTelS.Text = GetKeyValue(strIni, "Site_Tel") ?? "";
			textEmailS.Text = GetKeyValue(strIni, "Site_Email") ?? "";
			textPostCodeS.Text = GetKeyValue(strIni, "Site_Postcode") ?? "";
		}

		/// <summary>
		/// Appends one row per result file of the configuration folder strPath, in name order:
		/// No., Cable ID, Configuration, Limit, Date, Result, File. The row's Tag is the file path.
		/// </summary>
		private void GenerateResultList(string strPath)
		{
			// Only files matching *.dat directly in the folder are taken; the ordinal sort puts
			// upper case before lower case and "10" before "9".
			string[] arrFile = Directory.GetFiles(strPath, "*.dat");
			Array.Sort(arrFile, StringComparer.Ordinal);
			foreach (string strFile in arrFile)
			{
				// The 56-byte header precedes the measurement blocks, which the Handle methods
				// start reading at offset 56. A file that can't be read or is shorter than 56
				// bytes is listed as Resources.UNF and Fail.
				byte[] bHead = GetDetailData(strFile, 0, 56);
				string strLimit = Resources.UNF;
				string strResult = "Fail";
				if (bHead != null)
				{
					// Bytes 0 to 15 hold the limit name in ASCII padded with NUL; an all-NUL name
					// shows as Resources.UNDEF.
					strLimit = Encoding.ASCII.GetString(bHead, 0, 16).TrimEnd('\0');
					if (strLimit.Length == 0)
						strLimit = Resources.UNDEF;
					// Only the value 1 in byte 24 counts as Pass; any other value leaves Fail.
					if (bHead[24] == 1)
						strResult = "Pass";
				}
				// Numbering continues from the rows already in listRet, so a second
				// configuration's rows follow the first's. ActivateJob clears the list before the
				// first call, so numbering starts at 1.
				ListViewItem item = new ListViewItem((listRet.Items.Count + 1).ToString());
				item.SubItems.Add(Path.GetFileNameWithoutExtension(strFile));
				// TrimEnd guards a folder path ending in a separator, for which Path.GetFileName
				// would return an empty string.
				item.SubItems.Add(Path.GetFileName(strPath.TrimEnd(Path.DirectorySeparatorChar)));
				item.SubItems.Add(strLimit);
				// The Date column comes from the file's last write time, not from its contents.
				item.SubItems.Add(File.GetLastWriteTime(strFile).ToString("yyyy-MM-dd HH:mm:ss"));
				item.SubItems.Add(strResult);
				item.SubItems.Add(strFile);
				item.Tag = strFile;
				listRet.Items.Add(item);
			}
		}

		/// <summary>
		/// Adds the job folder strJobPath under the tree's root, with one child per configuration
		/// folder, and makes it the active job.
		/// </summary>
		private void ImportJob(string strJobPath)
		{
			// The node text is the folder's last name; TrimEnd keeps a trailing separator from
			// making it empty.
			TreeNode nodeJob = new TreeNode(Path.GetFileName(strJobPath.TrimEnd(Path.DirectorySeparatorChar)));
			nodeJob.Tag = strJobPath;
			// Only immediate subfolders become configuration nodes, and ActivateJob lists results
			// only from those, so .dat files in the job folder itself are not listed.
			string[] arrCfg = Directory.GetDirectories(strJobPath);
			Array.Sort(arrCfg, StringComparer.Ordinal);
			foreach (string strCfg in arrCfg)
			{
				TreeNode nodeCfg = new TreeNode(Path.GetFileName(strCfg));
				nodeCfg.Tag = strCfg;
				nodeJob.Nodes.Add(nodeCfg);
			}
			// The root node must already exist at index 0 of treeRet, and Level_Prj doubles as
			// that index. Importing the same folder twice adds a second node, because nothing
			// checks for duplicates.
			treeRet.Nodes[(int)TreeViewLevel.Level_Prj].Nodes.Add(nodeJob);
			treeRet.ExpandAll();
			// Activation comes last, so the job fields and lists show the node just added.
			ActivateJob(nodeJob);
		}

		/// <summary>
		/// Makes nodeJob the active job: shown bold, its fields filled from job.ini and the list
		/// filled with the results of each of its configurations.
		/// </summary>
		private void ActivateJob(TreeNode nodeJob)
		{
			// The previous active node gets the tree's font back, so only one node shows bold at a
			// time.
			if (this.nodeActive != null)
			{
				this.nodeActive.NodeFont = treeRet.Font;
			}
			this.nodeActive = nodeJob;
			this.nodeActive.NodeFont = new Font(treeRet.Font, FontStyle.Bold);
			this.nodeActive.Text = nodeJob.Text;

			UpdateJobInfo();
			// Both lists are cleared first; listRetSimple stays empty until a Handle method fills
			// it.
			listRet.Items.Clear();
			listRetSimple.Items.Clear();
			// Results are listed configuration by configuration in tree order, which ImportJob
			// sorted ordinally.
			foreach (TreeNode nodeCfg in nodeJob.Nodes)
			{
				GenerateResultList((string)nodeCfg.Tag);
			}
		}

		private void importJobToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Title = "Import Job";
			dlg.Filter = "Job (job.ini)|job.ini|All files (*.*)|*.*";
			// Cancelling the dialog leaves the tree and lists unchanged.
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// The job is the folder that holds the chosen file; with the All files filter, any
				// file's folder is taken as a job.
				ImportJob(Path.GetDirectoryName(dlg.FileName));
			}
		}

		private void treeRet_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			// Node.Level counts from 0 at the root, so level 1 matches the job nodes that
			// ImportJob adds under the root; the root and the configuration nodes below a job are
			// ignored.
			if ((int)TreeViewLevel.Level_Config == e.Node.Level)
			{
				ActivateJob(e.Node);
			}
		}

		/// <summary>
		/// Keeps where the right button went down, so Remove finds the node under the mouse.
		/// </summary>
		private void treeRet_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				ptPopup = new Point(e.X, e.Y);
			}
		}

		/// <summary>
		/// Fills listRetSimple with one row per test of strFile, each holding the smallest margin
		/// to its ISO limit in dB, shown in red when negative. The file is read as blocks laid end
		/// to end from byte 56, each block being nColumn curves of nCount two-byte points, and
		/// start moves past each block by its length. A missing block or limit row ends the method
		/// and keeps the rows added so far.
		/// </summary>
		private  void HandleIsoFromCha(string strFile){ 
			listRetSimple.Items.Clear();
			// The layout is chosen by a case-sensitive search of the whole path, so a folder name
			// can decide it too; a path naming neither Cat3/ClassC nor Cat5/ClassD is read with
			// the Cat-6 layout.
			if(strFile.Contains("Cat3")||strFile.Contains("ClassC"))
			{
				//Cat-3 Insertion Loss Tests
				int start = 56;
				// 128 = 16 points x 4 curves x 2 bytes, the size GetArrayData needs for those
				// counts.
				int length = 128;
				// Each block opens the file again through GetDetailData; a file shorter than start
				// plus length yields null here.
				byte[] data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				// Without bMin, each point keeps the largest of the four curves, which is the one
				// closest to the limit for insertion loss.
				short[] nValues = GetArrayData(data,16,4);
				short[] nLimits = GetLimitData(_strStdFile,16,"ISO_C_CHA_ATT");
					// The key must hold at least 16 values in standard.ini; with fewer or none,
					// the method stops before adding any row.
					if(nLimits==null)  return;
				// For insertion loss, lower is better, so the margin is limit minus measured and
				// the limit array is passed first. The margin is then read from nLimits.
				ShortArrayMinus(nLimits, nValues);
					
				listRetSimple.Items.Add("Insertion Loss");
				// The smallest margin is the worst point, and dividing by 10 turns tenths of a dB
				// into dB; e.g. a worst margin of -7 shows as -0.7 in red. ToString uses the
				// current culture's decimal sign.
				float nMinSpace = nLimits.Min() / 10.0F;
				// Fixed row indices hold because the list was cleared at the top and each earlier
				// test added exactly one row.
				listRetSimple.Items[0].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					// The sub-item colour only shows once the row stops applying its own style to
					// its sub-items.
					listRetSimple.Items[0].UseItemStyleForSubItems = false;
					listRetSimple.Items[0].SubItems[1].ForeColor = Color.Red;
				}
					
				//Cat-3 NEXT Tests
				start = start + length;
				length = 1212;
				data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				// For the other tests, higher is better, so the margin is measured minus limit.
				// The measured array comes first here and the result is read from nValues.
				nValues = GetArrayData(data,101,6,true);
				nLimits = GetLimitData(_strStdFile,101,"ISO_C_CHA_NEXT");
					if(nLimits==null)  return;
				ShortArrayMinus(nValues, nLimits);

				listRetSimple.Items.Add("NEXT");
				nMinSpace = nValues.Min() / 10.0F;
				listRetSimple.Items[1].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[1].UseItemStyleForSubItems = false;
					listRetSimple.Items[1].SubItems[1].ForeColor = Color.Red;
				}
				//Cat-3 Return Tests
				start = start + length;
				length = 808;
				data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				nValues = GetArrayData(data,101,4,true);
				nLimits = GetLimitData(_strStdFile,101,"ISO_C_CHA_ECHO");
					if(nLimits==null)  return;
				ShortArrayMinus(nValues, nLimits);
					
				listRetSimple.Items.Add("Retrun Loss");
				nMinSpace = nValues.Min() / 10.0F;
				listRetSimple.Items[2].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[2].UseItemStyleForSubItems = false;
					listRetSimple.Items[2].SubItems[1].ForeColor = Color.Red;
				}
			}else if(strFile.Contains("Cat5")||strFile.Contains("ClassD")){//Cat-5 Insertion Loss Tests
				// Cat-5 uses 100 insertion loss points (800 bytes) and 478 points for every later
				// test, so its limit keys need at least that many values.
				int start = 56;int length=800;
				byte[] data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				short[] nValues = GetArrayData(data,100,4);
				short[] nLimits = GetLimitData(_strStdFile,100,"ISO_D_CHA_ATT");
					if(nLimits==null)  return;
				ShortArrayMinus(nLimits, nValues);
					
				listRetSimple.Items.Add("Insertion Loss");
				float nMinSpace = nLimits.Min() / 10.0F;
				listRetSimple.Items[0].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[0].UseItemStyleForSubItems = false;
					listRetSimple.Items[0].SubItems[1].ForeColor = Color.Red;
				}
				//Cat-5 NEXT 
				start = start + length;length = 5736;
				data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				nValues = GetArrayData(data,478,6,true);
				nLimits = GetLimitData(_strStdFile,478,"ISO_D_CHA_NEXT");
					if(nLimits==null)  return;
				ShortArrayMinus(nValues, nLimits);

				listRetSimple.Items.Add("NEXT");
				nMinSpace = nValues.Min() / 10.0F;
				listRetSimple.Items[1].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[1].UseItemStyleForSubItems = false;
					listRetSimple.Items[1].SubItems[1].ForeColor = Color.Red;
				}

				//Cat-5 PSNEXT
				start = start + length;length = 3824;
				data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				nValues = GetArrayData(data,478,4,true);
				nLimits = GetLimitData(_strStdFile,478,"ISO_D_CHA_PSNEXT");
					if(nLimits==null)  return;
				ShortArrayMinus(nValues, nLimits);

				listRetSimple.Items.Add("PSNEXT");
				nMinSpace = nValues.Min() / 10.0F;
				listRetSimple.Items[2].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[2].UseItemStyleForSubItems = false;
					listRetSimple.Items[2].SubItems[1].ForeColor = Color.Red;
				}


				//Cat-5 Return 
				start = start + length;length = 3824;
				data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				nValues = GetArrayData(data,478,4,true);
				nLimits = GetLimitData(_strStdFile,478,"ISO_D_CHA_ECHO");
					if(nLimits==null)  return;
				ShortArrayMinus(nValues, nLimits);
					
				listRetSimple.Items.Add("Retrun Loss");
				nMinSpace = nValues.Min() / 10.0F;
				listRetSimple.Items[3].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[3].UseItemStyleForSubItems = false;
					listRetSimple.Items[3].SubItems[1].ForeColor = Color.Red;
				}

				//Cat-5 ELFEXT 
				start = start + length;length = 11472;
				data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				nValues = GetArrayData(data,478,4,true);
				nLimits = GetLimitData(_strStdFile,478,"ISO_D_CHA_ELFEXT");
					if(nLimits==null)  return;
				ShortArrayMinus(nValues, nLimits);
					
				listRetSimple.Items.Add("ELFEXT");
				nMinSpace = nValues.Min() / 10.0F;
				listRetSimple.Items[4].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[4].UseItemStyleForSubItems = false;
					listRetSimple.Items[4].SubItems[1].ForeColor = Color.Red;
				}
				//Cat-5 PSELFEXT
				start = start + length;length = 3824;
				data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				nValues = GetArrayData(data,478,4,true);
				nLimits = GetLimitData(_strStdFile,478,"ISO_D_CHA_PSELFEXT");
					if(nLimits==null)  return;
				ShortArrayMinus(nValues, nLimits);

				listRetSimple.Items.Add("PSELFEXT");
				nMinSpace = nValues.Min() / 10.0F;
				listRetSimple.Items[5].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[5].UseItemStyleForSubItems = false;
					listRetSimple.Items[5].SubItems[1].ForeColor = Color.Red;
				}
				//Cat-5 ACR
				start = start + length;length = 5736;
				data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				nValues = GetArrayData(data,478,4,true);
				nLimits = GetLimitData(_strStdFile,478,"ISO_D_CHA_ACR");
					if(nLimits==null)  return;
				ShortArrayMinus(nValues, nLimits);

				listRetSimple.Items.Add("ACR");
				nMinSpace = nValues.Min() / 10.0F;
				listRetSimple.Items[6].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[6].UseItemStyleForSubItems = false;
					listRetSimple.Items[6].SubItems[1].ForeColor = Color.Red;
				}
				//Cat-5 PSACR
				start = start + length;length = 3824;
				data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				nValues = GetArrayData(data,478,4,true);
				nLimits = GetLimitData(_strStdFile,478,"ISO_D_CHA_PSACR");
					if(nLimits==null)  return;
				ShortArrayMinus(nValues, nLimits);
					
				listRetSimple.Items.Add("PSACR");
				nMinSpace = nValues.Min() / 10.0F;
				listRetSimple.Items[7].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[7].UseItemStyleForSubItems = false;
					listRetSimple.Items[7].SubItems[1].ForeColor = Color.Red;
				}
			}else{//Cat-6 Insertion Loss Tests
				// This fallback layout has 250 insertion loss points (2000 bytes), then 778 points
				// per test.
				int start = 56;int length=2000;
				byte[] data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				short[] nValues = GetArrayData(data,250,4);
				short[] nLimits = GetLimitData(_strStdFile,250,"ISO_E_CHA_ATT");
					if(nLimits==null)  return;
				ShortArrayMinus(nLimits, nValues);
					
				listRetSimple.Items.Add("Insertion Loss");
				float nMinSpace = nLimits.Min() / 10.0F;
				listRetSimple.Items[0].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[0].UseItemStyleForSubItems = false;
					listRetSimple.Items[0].SubItems[1].ForeColor = Color.Red;
				}
				//Cat-6 NEXT 
				start = start + length;length = 9336;
				data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				nValues = GetArrayData(data,778,6,true);
				nLimits = GetLimitData(_strStdFile,778,"ISO_E_CHA_NEXT");
					if(nLimits==null)  return;
				ShortArrayMinus(nValues, nLimits);

				listRetSimple.Items.Add("NEXT");
				nMinSpace = nValues.Min() / 10.0F;
				listRetSimple.Items[1].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[1].UseItemStyleForSubItems = false;
					listRetSimple.Items[1].SubItems[1].ForeColor = Color.Red;
				}

				//Cat-6 PSNEXT 
				start = start + length;length = 6224;
				data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				nValues = GetArrayData(data,778,4,true);
				nLimits = GetLimitData(_strStdFile,778,"ISO_E_CHA_PSNEXT");
					if(nLimits==null)  return;
				ShortArrayMinus(nValues, nLimits);

				listRetSimple.Items.Add("PSNEXT");
				nMinSpace = nValues.Min() / 10.0F;
				listRetSimple.Items[2].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[2].UseItemStyleForSubItems = false;
					listRetSimple.Items[2].SubItems[1].ForeColor = Color.Red;
				}


				//Cat-6 Return 
				start = start + length;length = 6224;
				data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				nValues = GetArrayData(data,778,4,true);
				nLimits = GetLimitData(_strStdFile,778,"ISO_E_CHA_ECHO");
					if(nLimits==null)  return;
				ShortArrayMinus(nValues, nLimits);
					
				listRetSimple.Items.Add("Retrun Loss");
				nMinSpace = nValues.Min() / 10.0F;
				listRetSimple.Items[3].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[3].UseItemStyleForSubItems = false;
					listRetSimple.Items[3].SubItems[1].ForeColor = Color.Red;
				}

				//Cat-6 ELFEXT
				start = start + length;length = 18672;
				data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				nValues = GetArrayData(data,778,4,true);
				nLimits = GetLimitData(_strStdFile,778,"ISO_E_CHA_ELFEXT");
					if(nLimits==null)  return;
				ShortArrayMinus(nValues, nLimits);
					
				listRetSimple.Items.Add("ELFEXT");
				nMinSpace = nValues.Min() / 10.0F;
				listRetSimple.Items[4].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[4].UseItemStyleForSubItems = false;
					listRetSimple.Items[4].SubItems[1].ForeColor = Color.Red;
				}
				//Cat-6 PSELFEXT
				start = start + length;length = 6224;
				data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				nValues = GetArrayData(data,778,4,true);
				nLimits = GetLimitData(_strStdFile,778,"ISO_E_CHA_PSELFEXT");
					if(nLimits==null)  return;
				ShortArrayMinus(nValues, nLimits);

				listRetSimple.Items.Add("PSELFEXT");
				nMinSpace = nValues.Min() / 10.0F;
				listRetSimple.Items[5].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[5].UseItemStyleForSubItems = false;
					listRetSimple.Items[5].SubItems[1].ForeColor = Color.Red;
				}
				//Cat-6 ACR
				start = start + length;length = 9336;
				data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				nValues = GetArrayData(data,778,4,true);
				nLimits = GetLimitData(_strStdFile,778,"ISO_E_CHA_ACR");
					if(nLimits==null)  return;
				ShortArrayMinus(nValues, nLimits);

				listRetSimple.Items.Add("ACR");
				nMinSpace = nValues.Min() / 10.0F;
				listRetSimple.Items[6].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[6].UseItemStyleForSubItems = false;
					listRetSimple.Items[6].SubItems[1].ForeColor = Color.Red;
				}
				//Cat-6 PSACR
				start = start + length;length = 6224;
				data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				nValues = GetArrayData(data,778,4,true);
				nLimits = GetLimitData(_strStdFile,778,"ISO_E_CHA_PSACR");
					if(nLimits==null)  return;
				ShortArrayMinus(nValues, nLimits);
					
				listRetSimple.Items.Add("PSACR");
				nMinSpace = nValues.Min() / 10.0F;
				listRetSimple.Items[7].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[7].UseItemStyleForSubItems = false;
					listRetSimple.Items[7].SubItems[1].ForeColor = Color.Red;
				}
			}
		}
		
		/// <summary>
		/// Runs the same reading and margin steps as HandleIsoFromCha against the TIA_ keys of
		/// standard.ini, with fewer tests: Cat-3 stops after NEXT, and Cat-5 and Cat-6 stop after
		/// PSELFEXT.
		/// </summary>
		private void HandleTiaFromCha(string strFile){ 
			listRetSimple.Items.Clear();
			// The path test, the Cat-6 fallback and the block offsets and lengths match
			// HandleIsoFromCha for the tests both methods report.
			if(strFile.Contains("Cat3")||strFile.Contains("ClassC"))
			{
				//Cat-3 Insertion Loss Tests
				int start = 56;
				int length = 128;
				byte[] data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				short[] nValues = GetArrayData(data,16,4);
				short[] nLimits = GetLimitData(_strStdFile,16,"TIA_3_CHA_ATT");
					if(nLimits==null)  return;
				// Insertion loss margin is limit minus measured, read from nLimits in tenths of a
				// dB.
				ShortArrayMinus(nLimits, nValues);
					
				listRetSimple.Items.Add("Insertion Loss");
				float nMinSpace = nLimits.Min() / 10.0F;
				listRetSimple.Items[0].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[0].UseItemStyleForSubItems = false;
					listRetSimple.Items[0].SubItems[1].ForeColor = Color.Red;
				}
					
				//Cat-3 NEXT Tests
				start = start + length;
				length = 1212;
				data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				// bMin keeps the smallest of the six curves per point, and the margin, measured
				// minus limit, is read from nValues.
				nValues = GetArrayData(data,101,6,true);
				nLimits = GetLimitData(_strStdFile,101,"TIA_3_CHA_NEXT");
					if(nLimits==null)  return;
				ShortArrayMinus(nValues, nLimits);

				listRetSimple.Items.Add("NEXT");
				nMinSpace = nValues.Min() / 10.0F;
				listRetSimple.Items[1].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[1].UseItemStyleForSubItems = false;
					listRetSimple.Items[1].SubItems[1].ForeColor = Color.Red;
				}
			}else if(strFile.Contains("Cat5")||strFile.Contains("ClassD")){//Cat-5 Insertion Loss Tests
				// TIA_5_CHA_ATT must hold at least 100 values and the later TIA_5 keys at least
				// 478, or the method stops at that test.
				int start = 56;int length=800;
				byte[] data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				short[] nValues = GetArrayData(data,100,4);
				short[] nLimits = GetLimitData(_strStdFile,100,"TIA_5_CHA_ATT");
					if(nLimits==null)  return;
				ShortArrayMinus(nLimits, nValues);
					
				listRetSimple.Items.Add("Insertion Loss");
				float nMinSpace = nLimits.Min() / 10.0F;
				listRetSimple.Items[0].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[0].UseItemStyleForSubItems = false;
					listRetSimple.Items[0].SubItems[1].ForeColor = Color.Red;
				}
				//Cat-5 NEXT 
				start = start + length;length = 5736;
				data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				nValues = GetArrayData(data,478,6,true);
				nLimits = GetLimitData(_strStdFile,478,"TIA_5_CHA_NEXT");
					if(nLimits==null)  return;
				ShortArrayMinus(nValues, nLimits);

				listRetSimple.Items.Add("NEXT");
				nMinSpace = nValues.Min() / 10.0F;
				listRetSimple.Items[1].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[1].UseItemStyleForSubItems = false;
					listRetSimple.Items[1].SubItems[1].ForeColor = Color.Red;
				}

				//Cat-5 PSNEXT 
				start = start + length;length = 3824;
				data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				nValues = GetArrayData(data,478,4,true);
				nLimits = GetLimitData(_strStdFile,478,"TIA_5_CHA_PSNEXT");
					if(nLimits==null)  return;
				ShortArrayMinus(nValues, nLimits);

				listRetSimple.Items.Add("PSNEXT");
				nMinSpace = nValues.Min() / 10.0F;
				listRetSimple.Items[2].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[2].UseItemStyleForSubItems = false;
					listRetSimple.Items[2].SubItems[1].ForeColor = Color.Red;
				}


				//Cat-5 Return 
				start = start + length;length = 3824;
				data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				nValues = GetArrayData(data,478,4,true);
				nLimits = GetLimitData(_strStdFile,478,"TIA_5_CHA_ECHO");
					if(nLimits==null)  return;
				ShortArrayMinus(nValues, nLimits);
					
				listRetSimple.Items.Add("Retrun Loss");
				nMinSpace = nValues.Min() / 10.0F;
				listRetSimple.Items[3].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[3].UseItemStyleForSubItems = false;
					listRetSimple.Items[3].SubItems[1].ForeColor = Color.Red;
				}

				//Cat-5 ELFEXT 
				start = start + length;length = 11472;
				data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				nValues = GetArrayData(data,478,4,true);
				nLimits = GetLimitData(_strStdFile,478,"TIA_5_CHA_ELFEXT");
					if(nLimits==null)  return;
				ShortArrayMinus(nValues, nLimits);
					
				listRetSimple.Items.Add("ELFEXT");
				nMinSpace = nValues.Min() / 10.0F;
				listRetSimple.Items[4].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[4].UseItemStyleForSubItems = false;
					listRetSimple.Items[4].SubItems[1].ForeColor = Color.Red;
				}
				//Cat-5 PSELFEXT
				start = start + length;length = 3824;
				data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				nValues = GetArrayData(data,478,4,true);
				nLimits = GetLimitData(_strStdFile,478,"TIA_5_CHA_PSELFEXT");
					if(nLimits==null)  return;
				ShortArrayMinus(nValues, nLimits);

				listRetSimple.Items.Add("PSELFEXT");
				nMinSpace = nValues.Min() / 10.0F;
				listRetSimple.Items[5].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[5].UseItemStyleForSubItems = false;
					listRetSimple.Items[5].SubItems[1].ForeColor = Color.Red;
				}
			}else{//Cat-6 Insertion Loss Tests
				// Any path naming none of Cat3, ClassC, Cat5 or ClassD is read here.
				int start = 56;int length=2000;
				byte[] data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				short[] nValues = GetArrayData(data,250,4);
				short[] nLimits = GetLimitData(_strStdFile,250,"TIA_6_CHA_ATT");
					if(nLimits==null)  return;
				ShortArrayMinus(nLimits, nValues);
					
				listRetSimple.Items.Add("Insertion Loss");
				float nMinSpace = nLimits.Min() / 10.0F;
				listRetSimple.Items[0].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[0].UseItemStyleForSubItems = false;
					listRetSimple.Items[0].SubItems[1].ForeColor = Color.Red;
				}
				//Cat-6 NEXT 
				start = start + length;length = 9336;
				data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				nValues = GetArrayData(data,778,6,true);
				nLimits = GetLimitData(_strStdFile,778,"TIA_6_CHA_NEXT");
					if(nLimits==null)  return;
				ShortArrayMinus(nValues, nLimits);

				listRetSimple.Items.Add("NEXT");
				nMinSpace = nValues.Min() / 10.0F;
				listRetSimple.Items[1].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[1].UseItemStyleForSubItems = false;
					listRetSimple.Items[1].SubItems[1].ForeColor = Color.Red;
				}

				//Cat-6 PSNEXT 
				start = start + length;length = 6224;
				data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				nValues = GetArrayData(data,778,4,true);
				nLimits = GetLimitData(_strStdFile,778,"TIA_6_CHA_PSNEXT");
					if(nLimits==null)  return;
				ShortArrayMinus(nValues, nLimits);

				listRetSimple.Items.Add("PSNEXT");
				nMinSpace = nValues.Min() / 10.0F;
				listRetSimple.Items[2].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[2].UseItemStyleForSubItems = false;
					listRetSimple.Items[2].SubItems[1].ForeColor = Color.Red;
				}


				//Cat-6 Return 
				start = start + length;length = 6224;
				data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				nValues = GetArrayData(data,778,4,true);
				nLimits = GetLimitData(_strStdFile,778,"TIA_6_CHA_ECHO");
					if(nLimits==null)  return;
				ShortArrayMinus(nValues, nLimits);
					
				listRetSimple.Items.Add("Retrun Loss");
				nMinSpace = nValues.Min() / 10.0F;
				listRetSimple.Items[3].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[3].UseItemStyleForSubItems = false;
					listRetSimple.Items[3].SubItems[1].ForeColor = Color.Red;
				}

				//Cat-6 ELFEXT
				start = start + length;length = 18672;
				// Comparisons use the first four of the twelve curves in this 18672-byte block.
				data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				nValues = GetArrayData(data,778,4,true);
				nLimits = GetLimitData(_strStdFile,778,"TIA_6_CHA_ELFEXT");
					if(nLimits==null)  return;
				ShortArrayMinus(nValues, nLimits);
					
				listRetSimple.Items.Add("ELFEXT");
				nMinSpace = nValues.Min() / 10.0F;
				listRetSimple.Items[4].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[4].UseItemStyleForSubItems = false;
					listRetSimple.Items[4].SubItems[1].ForeColor = Color.Red;
				}
				//Cat-6 PSELFEXT
				start = start + length;length = 6224;
				data = GetDetailData(strFile,start,length);
					if(data==null)  return;
				nValues = GetArrayData(data,778,4,true);
				nLimits = GetLimitData(_strStdFile,778,"TIA_6_CHA_PSELFEXT");
					if(nLimits==null)  return;
				ShortArrayMinus(nValues, nLimits);

				// PSELFEXT is the last row added for Cat-6 here, six rows in all at indices 0 to
				// 5.
				listRetSimple.Items.Add("PSELFEXT");
				nMinSpace = nValues.Min() / 10.0F;
				listRetSimple.Items[5].SubItems.Add(nMinSpace.ToString());
				if (nMinSpace < 0)
				{
					listRetSimple.Items[5].UseItemStyleForSubItems = false;
					listRetSimple.Items[5].SubItems[1].ForeColor = Color.Red;
				}
			}
		}
	}
}
