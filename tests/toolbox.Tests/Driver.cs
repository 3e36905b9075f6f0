using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace toolbox.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: their own handlers, reached by reflection, and
    /// the modal windows they open, closed as soon as they show.
    /// </summary>
    static class Driver
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static object Call(object obj, string strName, params object[] args)
        {
            try
            {
                return obj.GetType().GetMethod(strName, Any).Invoke(obj, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public static T Get<T>(object obj, string strName)
        {
            return (T)obj.GetType().GetField(strName, Any).GetValue(obj);
        }

        public static void Set(object obj, string strName, object value)
        {
            obj.GetType().GetField(strName, Any).SetValue(obj, value);
        }

        /// <summary>Runs action and closes each modal window it opens; returns those windows.</summary>
        public static List<Form> Dialogs(Action action)
        {
            List<Form> forms = new List<Form>();
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (form.Modal && !forms.Contains(form))
                    {
                        forms.Add(form);
                        form.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return forms;
        }

        /// <summary>The main window, shown, with the jobs in strJobs imported.</summary>
        public static XFTPToolBox MainWindow(params string[] strJobs)
        {
            XFTPToolBox form = new XFTPToolBox();
            form.Show();
            Application.DoEvents();
            foreach (string strJob in strJobs)
                Call(form, "ImportJob", strJob);
            return form;
        }

        public static ListView List(XFTPToolBox form, string strName)
        {
            return Get<ListView>(form, strName);
        }

        /// <summary>Clicks row nIndex of listRet where it is shown.</summary>
        public static void ClickRow(XFTPToolBox form, int nIndex)
        {
            ListView list = List(form, "listRet");
            list.Items[nIndex].Selected = true;
            Rectangle rc = list.Items[nIndex].Bounds;
            Call(form, "listRet_MouseClick", list, new MouseEventArgs(MouseButtons.Left, 1, rc.X + 60, rc.Y + rc.Height / 2, 0));
        }

        public static string[] Margins(XFTPToolBox form)
        {
            return List(form, "listRetSimple").Items.Cast<ListViewItem>()
                .Select(item => item.Text + "=" + item.SubItems[1].Text).ToArray();
        }
    }

    /// <summary>
    /// Writes job folders and result files in the certifier's format, with curves that sit a
    /// known margin from the limit lines of the shipped standard.ini.
    /// </summary>
    static class Job
    {
        public static readonly string StdFile = Path.Combine(Path.GetDirectoryName(typeof(Job).Assembly.Location), "standard.ini");
        public static readonly byte[] Straight = { 1, 2, 3, 4, 5, 6, 7, 8 };

        public static string NewFolder(string strName)
        {
            string strPath = Path.Combine(Path.GetTempPath(), "toolbox-tests", Guid.NewGuid().ToString("N"), strName);
            Directory.CreateDirectory(strPath);
            return strPath;
        }

        public static void WriteIni(string strJob, params string[] lines)
        {
            File.WriteAllLines(Path.Combine(strJob, "job.ini"), lines);
        }

        /// <summary>
        /// Writes a Cat/Class result. strKeys is the limit key head, e.g. "ISO_E_CHA". Every curve
        /// stands nSpace tenths of a dB on the good side of its limit, but for curve 1 of
        /// strDipTest, which stands nDip from it at the middle point.
        /// </summary>
        public static string WriteResult(string strCfg, string strName, string strLimit, bool bPass, string strKeys,
            int nSpace, string strDipTest = null, int nDip = 0)
        {
            int nClass = "C3D5E6".IndexOf(strKeys[4]) / 2;
            int nAtt = new[] { 16, 100, 250 }[nClass];
            int nNext = new[] { 101, 478, 778 }[nClass];
            string[] arrTest = nClass == 0 ? new[] { "ATT", "NEXT", "ECHO" } :
                new[] { "ATT", "NEXT", "PSNEXT", "ECHO", "ELFEXT", "PSELFEXT", "ACR", "PSACR" };
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            foreach (string strTest in arrTest)
            {
                int nCount = strTest == "ATT" ? nAtt : nNext;
                int nCurves = strTest == "NEXT" || strTest == "ACR" ? 6 : strTest == "ELFEXT" ? 12 : 4;
                short[] limit = XFTPToolBox.GetLimitData(StdFile, nCount, strKeys + "_" + strTest) ?? new short[nCount];
                for (int c = 0; c < nCurves; c++)
                {
                    for (int i = 0; i < nCount; i++)
                    {
                        int n = strTest == strDipTest && c == 1 && i == nCount / 2 ? nDip : nSpace + c;
                        bw.Write((short)(strTest == "ATT" ? limit[i] - n : limit[i] + n));
                    }
                }
            }
            return WriteFile(strCfg, strName, strLimit, Straight, bPass, ms.ToArray());
        }

        /// <summary>Writes the 56-byte header, then body.</summary>
        public static string WriteFile(string strCfg, string strName, string strLimit, byte[] map, bool bPass, byte[] body = null)
        {
            Directory.CreateDirectory(strCfg);
            byte[] head = new byte[56];
            Encoding.ASCII.GetBytes(strLimit).CopyTo(head, 0);
            map.CopyTo(head, 16);
            head[24] = (byte)(bPass ? 1 : 0);
            string strFile = Path.Combine(strCfg, strName + ".dat");
            File.WriteAllBytes(strFile, head.Concat(body ?? new byte[0]).ToArray());
            return strFile;
        }
    }
}
