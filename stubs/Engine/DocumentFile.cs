// Stand-in for the native printing engine: how the stand-in analyser reads a document file. The
// format comes from the file's first bytes; a PDF's pages come from its page tree (size, fonts,
// external files, hidden layers, PostScript objects, labels); any other format is one page.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace IXVEVO.Native
{
    internal sealed class PageInfo
    {
        public double Width, Height;
        public string Label;
        public bool FormatErrors;
        public List<string> MissingFonts = new List<string>(), NotEmbeddedFonts = new List<string>();
        public List<(string Name, string Type, short Ascent, short Descent, short CapHeight)> SystemFonts =
            new List<(string, string, short, short, short)>();
        public List<string> ExternalFiles = new List<string>();
        public List<(string Name, bool Printable)> HiddenLayers = new List<(string, bool)>();
        public int EncapsulatedPS;
    }

    internal sealed class DocumentFile
    {
        public string Format;
        public bool Encrypted;
        public int Permissions = -1;
        public List<PageInfo> Pages = new List<PageInfo>();

        static readonly string[] Standard14 = { "Times-Roman", "Times-Bold", "Times-Italic", "Times-BoldItalic",
            "Helvetica", "Helvetica-Bold", "Helvetica-Oblique", "Helvetica-BoldOblique", "Courier", "Courier-Bold",
            "Courier-Oblique", "Courier-BoldOblique", "Symbol", "ZapfDingbats" };

        /// <summary>Null when the first bytes name no known format; throws IOException when unreadable.</summary>
        public static DocumentFile Read(string path)
        {
            byte[] b = File.ReadAllBytes(path);
            string head = Encoding.ASCII.GetString(b, 0, Math.Min(b.Length, 8));
            var doc = new DocumentFile();
            if (head.StartsWith("%PDF-")) { doc.Format = "PDF"; doc.ReadPdf(Encoding.GetEncoding(28591).GetString(b)); return doc; }
            if (head.StartsWith("%!PS")) doc.Format = "PostScript";
            else if (head.StartsWith("II*\0") || head.StartsWith("MM\0*")) doc.Format = "TIFF";
            else if (b.Length > 2 && b[0] == 0xFF && b[1] == 0xD8 && b[2] == 0xFF) doc.Format = "JPEG";
            else if (b.Length >= 8 && b[0] == 0x89 && head.Substring(1, 3) == "PNG") doc.Format = "PNG";
            else return null;
            var page = new PageInfo { Label = "1", Width = 612, Height = 792 };
            (int w, int h) = doc.Format == "PNG" ? PngSize(b) : doc.Format == "JPEG" ? JpegSize(b)
                : doc.Format == "TIFF" ? TiffSize(b) : PsSize(Encoding.ASCII.GetString(b));
            if (w > 0 && h > 0) { page.Width = w; page.Height = h; }
            else page.FormatErrors = true;
            doc.Pages.Add(page);
            return doc;
        }

        // Images count at 72 dpi: one pixel is one point.
        static (int, int) PngSize(byte[] b) => b.Length >= 24 ? (Be(b, 16, 4), Be(b, 20, 4)) : (0, 0);

        static (int, int) JpegSize(byte[] b)
        {
            for (int i = 2; i + 9 < b.Length; i += 2 + Be(b, i + 2, 2))
            {
                if (b[i] != 0xFF) break;
                if (b[i + 1] >= 0xC0 && b[i + 1] <= 0xCF && b[i + 1] != 0xC4 && b[i + 1] != 0xC8 && b[i + 1] != 0xCC)
                    return (Be(b, i + 7, 2), Be(b, i + 5, 2));
            }
            return (0, 0);
        }

        static (int, int) TiffSize(byte[] b)
        {
            bool le = b[0] == 'I';
            int U(int at, int n) => at + n > b.Length ? 0 : le ? (n == 2 ? b[at] | b[at + 1] << 8 : BitConverter.ToInt32(b, at)) : Be(b, at, n);
            int ifd = U(4, 4), w = 0, h = 0;
            for (int k = 0, n = U(ifd, 2); k < n; k++)
            {
                int e = ifd + 2 + 12 * k, tag = U(e, 2), v = U(e + 2, 2) == 3 ? U(e + 8, 2) : U(e + 8, 4);
                if (tag == 256) w = v; else if (tag == 257) h = v;
            }
            return (w, h);
        }

        static (int, int) PsSize(string s)
        {
            Match m = Regex.Match(s, @"%%BoundingBox:\s*(-?\d+)\s+(-?\d+)\s+(-?\d+)\s+(-?\d+)");
            return m.Success ? (int.Parse(m.Groups[3].Value) - int.Parse(m.Groups[1].Value),
                int.Parse(m.Groups[4].Value) - int.Parse(m.Groups[2].Value)) : (612, 792);
        }

        static int Be(byte[] b, int at, int n)
        {
            int v = 0;
            for (int i = 0; i < n && at + i < b.Length; i++) v = v << 8 | b[at + i];
            return v;
        }

        #region PDF

        Dictionary<int, string> objects = new Dictionary<int, string>();

        void ReadPdf(string s)
        {
            foreach (Match m in Regex.Matches(s, @"(\d+)\s+\d+\s+obj\b(.*?)\bendobj", RegexOptions.Singleline))
                objects[int.Parse(m.Groups[1].Value)] = m.Groups[2].Value;
            Match enc = Regex.Match(s, @"/Encrypt\s+(\d+\s+\d+\s+R)");
            if (enc.Success)
            {
                Encrypted = true;
                if (Get(Resolve(enc.Groups[1].Value), "P") is string p) Permissions = (int)long.Parse(p);
            }
            string catalog = objects.Values.Select(o => Resolve(o)).FirstOrDefault(o => Get(o, "Type") == "/Catalog");
            var pages = new List<string>();
            if (catalog != null) Walk(Get(catalog, "Pages"), pages, 0);
            if (pages.Count == 0) pages = objects.Values.Select(o => Resolve(o)).Where(o => Get(o, "Type") == "/Page").ToList();
            var hidden = new HashSet<string>(Items(Get(Resolve(Get(Resolve(Get(catalog, "OCProperties")), "D")), "OFF")));
            string labels = Get(Resolve(Get(catalog, "PageLabels")), "Nums");
            for (int i = 0; i < pages.Count; i++) Pages.Add(ReadPage(pages[i], i, hidden, Items(labels)));
        }

        void Walk(string node, List<string> pages, int depth)
        {
            string d = Resolve(node);
            if (d == null || depth > 32) return;
            if (Get(d, "Type") == "/Page") pages.Add(d);
            else foreach (string kid in Items(Get(d, "Kids"))) Walk(kid, pages, depth + 1);
        }

        PageInfo ReadPage(string page, int index, HashSet<string> hidden, List<string> labels)
        {
            var p = new PageInfo { Label = Label(index, labels) };
            double[] box = Items(Inherited(page, "MediaBox")).Select(Num).ToArray();
            if (box.Length == 4) { p.Width = Math.Abs(box[2] - box[0]); p.Height = Math.Abs(box[3] - box[1]); }
            else { p.FormatErrors = true; p.Width = 612; p.Height = 792; }
            if (Math.Abs(Num(Inherited(page, "Rotate") ?? "0")) % 180 == 90) (p.Width, p.Height) = (p.Height, p.Width);
            string res = Inherited(page, "Resources");
            foreach (string f in Entries(Resolve(Get(res, "Font"))).Values)
            {
                string font = Resolve(f), name = Get(font, "BaseFont")?.TrimStart('/') ?? "";
                string desc = Resolve(Get(font, "FontDescriptor") ?? Get(Resolve(Items(Get(font, "DescendantFonts")).FirstOrDefault()), "FontDescriptor"));
                if (new[] { "FontFile", "FontFile2", "FontFile3" }.Any(k => Get(desc, k) != null)) continue;
                p.NotEmbeddedFonts.Add(name);
                if (!Standard14.Contains(name)) p.MissingFonts.Add(name);
                else p.SystemFonts.Add((name, Get(font, "Subtype")?.TrimStart('/'), (short)Num(Get(desc, "Ascent") ?? "0"),
                    (short)Num(Get(desc, "Descent") ?? "0"), (short)Num(Get(desc, "CapHeight") ?? "0")));
            }
            foreach (string x in Entries(Resolve(Get(res, "XObject"))).Values)
            {
                string xo = Resolve(x), file = Get(xo, "F");
                if (file != null) p.ExternalFiles.Add(Text(Get(Resolve(file), "F") ?? file));
                if (Get(xo, "Subtype") == "/PS" || Get(xo, "PS") != null) p.EncapsulatedPS++;
            }
            foreach (string r in Entries(Resolve(Get(res, "Properties"))).Values.Where(hidden.Contains))
            {
                string ocg = Resolve(r);
                string print = Get(Resolve(Get(Resolve(Get(ocg, "Usage")), "Print")), "PrintState");
                p.HiddenLayers.Add((Text(Get(ocg, "Name")), print == "/ON"));
            }
            return p;
        }

        /// <summary>A page's label from the catalog's PageLabels ranges, else its number.</summary>
        string Label(int index, List<string> nums)
        {
            int start = -1; string range = null;
            for (int k = 0; k + 1 < nums.Count; k += 2)
                if ((int)Num(nums[k]) <= index) { start = (int)Num(nums[k]); range = Resolve(nums[k + 1]); }
            if (range == null) return (index + 1).ToString(CultureInfo.InvariantCulture);
            int n = (int)Num(Get(range, "St") ?? "1") + index - start;
            string style = Get(range, "S"), number = style == "/D" ? n.ToString(CultureInfo.InvariantCulture)
                : style == "/R" ? Roman(n) : style == "/r" ? Roman(n).ToLowerInvariant()
                : style == "/A" ? new string((char)('A' + (n - 1) % 26), (n - 1) / 26 + 1)
                : style == "/a" ? new string((char)('a' + (n - 1) % 26), (n - 1) / 26 + 1) : "";
            return Text(Get(range, "P") ?? "()") + number;
        }

        static string Roman(int n)
        {
            var sb = new StringBuilder();
            int[] v = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
            string[] r = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
            for (int i = 0; i < v.Length; i++) for (; n >= v[i]; n -= v[i]) sb.Append(r[i]);
            return sb.ToString();
        }

        string Inherited(string node, string key)
        {
            for (int depth = 0; node != null && depth < 32; depth++, node = Resolve(Get(node, "Parent")))
                if (Get(node, key) is string v) return Resolve(v);
            return null;
        }

        /// <summary>An indirect reference is replaced by the object it names (its first value).</summary>
        string Resolve(string v)
        {
            if (v == null) return null;
            Match m = Regex.Match(v, @"^\s*(\d+)\s+\d+\s+R\s*$");
            if (!m.Success) { int i = 0; return ReadValue(v, ref i); }
            return objects.TryGetValue(int.Parse(m.Groups[1].Value), out string body) ? Resolve(body) : null;
        }

        static double Num(string v) => double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : 0;

        static string Text(string v) => v != null && v.StartsWith("(") ? v.Substring(1, v.Length - 2) : v;

        static string Get(string dict, string key) =>
            Entries(dict).TryGetValue(key, out string v) ? v : null;

        static Dictionary<string, string> Entries(string dict)
        {
            var e = new Dictionary<string, string>();
            if (dict == null || !dict.StartsWith("<<")) return e;
            for (int i = 2; ;)
            {
                string k = ReadValue(dict, ref i);
                if (k == null || !k.StartsWith("/")) return e;
                e[k.Substring(1)] = ReadValue(dict, ref i);
            }
        }

        static List<string> Items(string array)
        {
            var items = new List<string>();
            if (array == null || !array.StartsWith("[")) return items;
            for (int i = 1; ReadValue(array, ref i) is string v && v != "]";) items.Add(v);
            return items;
        }

        /// <summary>Reads one value at i (dictionary, array, string, reference, name or number).</summary>
        static string ReadValue(string s, ref int i)
        {
            while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
            if (i >= s.Length || s[i] == '>') return null;
            int start = i;
            Match r = Regex.Match(s.Substring(i, Math.Min(24, s.Length - i)), @"^(\d+)\s+(\d+)\s+R\b");
            if (r.Success) { i += r.Length; return r.Groups[1].Value + " " + r.Groups[2].Value + " R"; }
            if (s[i] == '(')
            {
                for (int depth = 0; i < s.Length; i++)
                {
                    if (s[i] == '\\') i++;
                    else if (s[i] == '(') depth++;
                    else if (s[i] == ')' && --depth == 0) { i++; break; }
                }
                return s.Substring(start, Math.Min(i, s.Length) - start);
            }
            if (s[i] == '[' || s[i] == '<' && i + 1 < s.Length && s[i + 1] == '<')
            {
                for (int depth = 0; i < s.Length;)
                {
                    if (s[i] == '(') { ReadValue(s, ref i); continue; }
                    if (s[i] == '[' || s[i] == '<' && i + 1 < s.Length && s[i + 1] == '<') { depth++; i += s[i] == '<' ? 2 : 1; }
                    else if (s[i] == ']' || s[i] == '>' && i + 1 < s.Length && s[i + 1] == '>') { depth--; i += s[i] == '>' ? 2 : 1; }
                    else i++;
                    if (depth == 0) break;
                }
                return s.Substring(start, i - start);
            }
            if (s[i] == ']') { i++; return "]"; }
            i++;
            while (i < s.Length && !char.IsWhiteSpace(s[i]) && "/[]<>()".IndexOf(s[i]) < 0) i++;
            return s.Substring(start, i - start);
        }

        #endregion PDF
    }
}
