// Stand-in for the handheld cable certifier (a device): it writes a sample job folder in the
// format of shared/DESIGN.md, the way the certifier stores its results. The measured curves are
// the limit lines of standard.ini moved by a margin, so some results pass and some fail.
//   mono certifier.exe <job folder> [standard.ini]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace certifier
{
    static class Certifier
    {
        static Dictionary<string, string[]> _limits = new Dictionary<string, string[]>();

        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: certifier <job folder> [standard.ini]");
                return 2;
            }
            string strStd = args.Length > 1 ? args[1] :
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "standard.ini");
            foreach (string strLine in File.ReadAllLines(strStd))
            {
                int nPos = strLine.IndexOf('=');
                if (nPos > 0)
                    _limits[strLine.Substring(0, nPos).Trim()] = strLine.Substring(nPos + 1).Split(',');
            }

            string strJob = args[0];
            Directory.CreateDirectory(strJob);
            File.WriteAllLines(Path.Combine(strJob, "job.ini"), new string[] {
                "Inspector_JobID=J-2026-114", "Inspector_Operator=Tom Baker",
                "Inspector_Company=Northline Cabling", "Inspector_Tel=555-0142",
                "Inspector_Date=2026-12-01", "Site_JobID=S-7731", "Site_Company=Harbour Offices",
                "Site_Address=12 Quay Street", "Site_City=Eastport", "Site_Contact=Ann Lee",
                "Site_Tel=555-0199", "Site_Email=ann.lee@example.com", "Site_Postcode=EP1 4QT" });

            byte[] straight = { 1, 2, 3, 4, 5, 6, 7, 8 };
            byte[] crossed = { 3, 4, 1, 2, 5, 6, 7, 8 };        // pair 1-2 crossed with 3-6
            byte[] open = { 1, 2, 3, 4, 5, 6, 0, 8 };           // pin 7 open
            byte[] shorted = { 1, 2, 3, 4, unchecked((byte)-6), unchecked((byte)-5), 7, 8 }; // pins 4 and 5 shorted
            byte[] zrow = { 1, 2, 9, 4, 5, 6, 7, 8 };           // pin 3 marked -Z

            string strCfg = Path.Combine(strJob, "Floor1_Channel");
            WriteTwisted(strCfg, "A001_Cat6_CHA", "ISO11801", straight, 30, true);
            WriteTwisted(strCfg, "A002_Cat5_CHA", "ISO11801", crossed, -12, false);
            WriteTwisted(strCfg, "A003_Cat3_CHA", "ISO11801", open, 25, false);
            WriteTwisted(strCfg, "A004_Cat6_CHA", "TIA568B", shorted, 20, false);
            strCfg = Path.Combine(strJob, "Floor2_PermanentLink");
            WriteTwisted(strCfg, "B001_Cat6_PER", "TIA568B", straight, 25, true);
            WriteTwisted(strCfg, "B002_ClassD_PER", "ISO11801", zrow, 15, false);
            WriteTwisted(strCfg, "B003_ClassC_PER", "TIA568B", straight, -8, false);
            WriteTwisted(strCfg, "B004_Cat5_PER", "TIA568B", straight, 18, true);
            strCfg = Path.Combine(strJob, "Services");
            WriteHeader(strCfg, "C001_RG6", "RG6", new byte[] { 1, 2 }, true, null);
            WriteHeader(strCfg, "C002_Banana", "", new byte[] { 1, 0 }, false, null);
            WriteHeader(strCfg, "D001_Tel", "TEL", new byte[] { 1, 2, 4, 3, 9, 6 }, false, null);
            File.WriteAllBytes(Path.Combine(strCfg, "D002_Tel.dat"), Encoding.ASCII.GetBytes("TEL")); // test stopped early
            Console.WriteLine("sample job written to " + strJob);
            return 0;
        }

        /// <summary>
        /// Writes a Cat/Class result: the header, then every block the program reads, each curve
        /// the limit line moved by nMargin tenths of a dB plus a little per curve. With
        /// bPass false and nMargin positive, the NEXT block dips under its limit in mid band.
        /// </summary>
        static void WriteTwisted(string strCfg, string strName, string strLimit, byte[] map, int nMargin, bool bPass)
        {
            string strClass = strName.Contains("Cat3") || strName.Contains("ClassC") ? "C" :
                strName.Contains("Cat5") || strName.Contains("ClassD") ? "D" : "E";
            string strLink = strName.Contains("CHA") ? "CHA" : "PER";
            string strFamily = strLimit == "ISO11801" ? "ISO_" + strClass :
                "TIA_" + (strClass == "C" ? "3" : strClass == "D" ? "5" : "6");
            int nAtt = strClass == "C" ? 16 : strClass == "D" ? 100 : 250;
            int nNext = strClass == "C" ? 101 : strClass == "D" ? 478 : 778;
            // Block order and curve counts as the file stores them.
            string[] arrTest = strClass == "C" ? new[] { "ATT", "NEXT", "ECHO" } :
                new[] { "ATT", "NEXT", "PSNEXT", "ECHO", "ELFEXT", "PSELFEXT", "ACR", "PSACR" };
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            foreach (string strTest in arrTest)
            {
                int nCount = strTest == "ATT" ? nAtt : nNext;
                int nCurves = strTest == "NEXT" || strTest == "ACR" ? 6 : strTest == "ELFEXT" ? 12 : 4;
                string strKey = strFamily + "_" + strLink + "_" + strTest;
                if (!_limits.ContainsKey(strKey))
                    strKey = "ISO_" + strClass + "_" + strLink + "_" + strTest;
                string[] arrLimit = _limits[strKey];
                for (int c = 0; c < nCurves; c++)
                {
                    for (int i = 0; i < nCount; i++)
                    {
                        int nLimit = int.Parse(arrLimit[i], CultureInfo.InvariantCulture);
                        int nSpace = nMargin + 4 * c + (int)(6 * Math.Sin(i * 0.3 + c));
                        if (!bPass && nMargin > 0 && strTest == "NEXT" && c == 1 && i > nCount / 3 && i < nCount / 2)
                            nSpace = -15;
                        // Insertion loss passes below its limit, every other test above it.
                        bw.Write((short)(strTest == "ATT" ? nLimit - nSpace : nLimit + nSpace));
                    }
                }
            }
            WriteHeader(strCfg, strName, strLimit, map, bPass, ms.ToArray());
        }

        static void WriteHeader(string strCfg, string strName, string strLimit, byte[] map, bool bPass, byte[] curves)
        {
            Directory.CreateDirectory(strCfg);
            byte[] head = new byte[56];
            Encoding.ASCII.GetBytes(strLimit).CopyTo(head, 0);
            map.CopyTo(head, 16);
            head[24] = (byte)(bPass ? 1 : 0);
            using (FileStream fs = File.Create(Path.Combine(strCfg, strName + ".dat")))
            {
                fs.Write(head, 0, head.Length);
                if (curves != null)
                    fs.Write(curves, 0, curves.Length);
            }
        }
    }
}
