/*
 * Shared static helpers plus a small item type. The class keeps two public lists of
 * gxDosyaGruplari items, which the shown code only creates empty. It turns language codes into
 * display labels, appends error messages to a log file with one file per day, and builds random
 * file names and time-based names. gxDosyaGruplari turns three strings into an ItemID, a masterId
 * and a text value, parsing the two ids as integers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace RenleBex {
    internal static class globalClass {
        /// <summary>
        /// Public, static and mutable, so every caller shares this one list for the process
        /// lifetime; it starts empty.
        /// </summary>
        public static IList<gxDosyaGruplari> _ust_grup = new List<gxDosyaGruplari>();
        public static IList<gxDosyaGruplari> _alt_grup = new List<gxDosyaGruplari>();
        /// <summary>
        /// Trims the code, then matches it exactly and case-sensitively against a fixed table,
        /// returning "code - name". An unknown code is echoed twice, so " xyz " gives "xyz - xyz",
        /// and "ENG" also falls through this way. A null argument throws when Trim is called.
        /// </summary>
        public static string getLanguageIDText(string LanguageID) {
            string aranan = LanguageID.Trim();
            if (aranan == "afr") return "afr - Afrikaans";
            else if (aranan == "amh") return "amh - Amharic";
            else if (aranan == "ara") return "ara - Arabic";
            else if (aranan == "asm") return "asm - Assamese";
            else if (aranan == "aze") return "aze - Azerbaijani";
            else if (aranan == "aze_cyrl") return "aze_cyrl - Azerbaijani - Cyrillic";
            else if (aranan == "bel") return "bel - Belarusian";
            else if (aranan == "ben") return "ben - Bengali";
            else if (aranan == "bod") return "bod - Tibetan";
            else if (aranan == "bos") return "bos - Bosnian";
            else if (aranan == "bul") return "bul - Bulgarian";
            else if (aranan == "cat") return "cat - Catalan; Valencian";
            else if (aranan == "ceb") return "ceb - Cebuano";
            else if (aranan == "ces") return "ces - Czech";
            else if (aranan == "chi_sim") return "chi_sim - Chinese - Simplified";
            else if (aranan == "chi_tra") return "chi_tra - Chinese - Traditional";
            else if (aranan == "chr") return "chr - Cherokee";
            else if (aranan == "cym") return "cym - Welsh";
            else if (aranan == "dan") return "dan - Danish";
            else if (aranan == "deu") return "deu - German";
            else if (aranan == "dzo") return "dzo - Dzongkha";
            else if (aranan == "ell") return "ell - Greek, Modern (1453-)";
            else if (aranan == "eng") return "eng - English";
            else if (aranan == "enm") return "enm - English, Middle (1100-1500)";
            else if (aranan == "epo") return "epo - Esperanto";
            else if (aranan == "est") return "est - Estonian";
            else if (aranan == "eus") return "eus - Basque";
            else if (aranan == "fas") return "fas - Persian";
            else if (aranan == "fin") return "fin - Finnish";
            else if (aranan == "fra") return "fra - French";
            else if (aranan == "frk") return "frk - German Fraktur";
            else if (aranan == "frm") return "frm - French, Middle (ca. 1400-1600)";
            else if (aranan == "gle") return "gle - Irish";
            else if (aranan == "glg") return "glg - Galician";
            else if (aranan == "grc") return "grc - Greek, Ancient (-1453)";
            else if (aranan == "guj") return "guj - Gujarati";
            else if (aranan == "hat") return "hat - Haitian; Haitian Creole";
            else if (aranan == "heb") return "heb - Hebrew";
            else if (aranan == "hin") return "hin - Hindi";
            else if (aranan == "hrv") return "hrv - Croatian";
            else if (aranan == "hun") return "hun - Hungarian";
            else if (aranan == "iku") return "iku - Inuktitut";
            else if (aranan == "ind") return "ind - Indonesian";
            else if (aranan == "isl") return "isl - Icelandic";
            else if (aranan == "ita") return "ita - Italian";
            else if (aranan == "ita_old") return "ita_old - Italian - Old";
            else if (aranan == "jav") return "jav - Javanese";
            else if (aranan == "jpn") return "jpn - Japanese";
            else if (aranan == "kan") return "kan - Kannada";
            else if (aranan == "kat") return "kat - Georgian";
            else if (aranan == "kat_old") return "kat_old - Georgian - Old";
            else if (aranan == "kaz") return "kaz - Kazakh";
            else if (aranan == "khm") return "khm - Central Khmer";
            else if (aranan == "kir") return "kir - Kirghiz; Kyrgyz";
            else if (aranan == "kor") return "kor - Korean";
            else if (aranan == "kur") return "kur - Kurdish";
            else if (aranan == "lao") return "lao - Lao";
            else if (aranan == "lat") return "lat - Latin";
            else if (aranan == "lav") return "lav - Latvian";
            else if (aranan == "lit") return "lit - Lithuanian";
            else if (aranan == "mal") return "mal - Malayalam";
            else if (aranan == "mar") return "mar - Marathi";
            else if (aranan == "mkd") return "mkd - Macedonian";
            else if (aranan == "mlt") return "mlt - Maltese";
            else if (aranan == "msa") return "msa - Malay";
            else if (aranan == "mya") return "mya - Burmese";
            else if (aranan == "nep") return "nep - Nepali";
            else if (aranan == "nld") return "nld - Dutch; Flemish";
            else if (aranan == "nor") return "nor - Norwegian";
            else if (aranan == "ori") return "ori - Oriya";
            else if (aranan == "pan") return "pan - Panjabi; Punjabi";
            else if (aranan == "pol") return "pol - Polish";
            else if (aranan == "por") return "por - Portuguese";
            else if (aranan == "pus") return "pus - Pushto; Pashto";
            else if (aranan == "ron") return "ron - Romanian; Moldavian; Moldovan";
            else if (aranan == "rus") return "rus - Russian";
            else if (aranan == "san") return "san - Sanskrit";
            else if (aranan == "sin") return "sin - Sinhala; Sinhalese";
            else if (aranan == "slk") return "slk - Slovak";
            else if (aranan == "slv") return "slv - Slovenian";
            else if (aranan == "spa") return "spa - Spanish; Castilian";
            else if (aranan == "spa_old") return "spa_old - Spanish; Castilian - Old";
            else if (aranan == "sqi") return "sqi - Albanian";
            else if (aranan == "srp") return "srp - Serbian";
            else if (aranan == "srp_latn") return "srp_latn - Serbian - Latin";
            else if (aranan == "swa") return "swa - Swahili";
            else if (aranan == "swe") return "swe - Swedish";
            else if (aranan == "syr") return "syr - Syriac";
            else if (aranan == "tam") return "tam - Tamil";
            else if (aranan == "tel") return "tel - Telugu";
            else if (aranan == "tgk") return "tgk - Tajik";
            else if (aranan == "tgl") return "tgl - Tagalog";
            else if (aranan == "tha") return "tha - Thai";
            else if (aranan == "tir") return "tir - Tigrinya";
            else if (aranan == "tur") return "tur - Turkish";
            else if (aranan == "uig") return "uig - Uighur; Uyghur";
            else if (aranan == "ukr") return "ukr - Ukrainian";
            else if (aranan == "urd") return "urd - Urdu";
            else if (aranan == "uzb") return "uzb - Uzbek";
            else if (aranan == "uzb_cyrl") return "uzb_cyrl - Uzbek - Cyrillic";
            else if (aranan == "vie") return "vie - Vietnamese";
            else if (aranan == "yid") return "yid - Yiddish";
            else return aranan + " - " + aranan;
        }
        /// <summary>
        /// Appends one timestamped entry to the day's file under the Log folder of
        /// Ayarlar.AppFolder. Any failure is swallowed, so calling this never throws, but a failed
        /// write is lost without notice.
        /// </summary>
        public static void WriteExc(string _msg) {
            try {
                // StreamWriter does not create missing directories, so the Log folder has to exist
                // before the file is opened.
                bool isFolder = Directory.Exists(Ayarlar.AppFolder + "\\Log");
                if (!isFolder) {
                    Directory.CreateDirectory(Ayarlar.AppFolder + "\\Log");
                }
                // The name uses day_month_two-digit-year, so all messages from one calendar day go
                // to one file. Passing true appends rather than overwrites. The text is encoded
                // with code page 28599.
                using (StreamWriter sw = new StreamWriter(Ayarlar.AppFolder + "\\Log\\" + "Exc_" + DateTime.Today.Date.ToString("dd_MM_yy") + ".txt", true, Encoding.GetEncoding(28599))) {
                    // The entry is "local time|message". The embedded "\n" plus WriteLine's own
                    // line break leaves an empty line after each entry. The time format follows
                    // the current culture.
                    sw.WriteLine(DateTime.Now.ToString() + "|" + _msg + "\n");
                }
            } catch {
            }
        }
        /// <summary>
        /// A GUID with its dashes removed gives 32 hex characters, or 36 with ".jpg" added. A new
        /// value is made on every call.
        /// </summary>
        public static string getFilename(bool addJpgEx = false) {
            if (addJpgEx) {
                return Guid.NewGuid().ToString().Replace("-", "") + ".jpg";
            } else {
                return Guid.NewGuid().ToString().Replace("-", "");
            }
        }
        /// <summary>
        /// Formats the current time with an unpadded hour, then strips colons and spaces. For
        /// example, 9:05:07.042 in the morning gives "9:05:07:042 AM", which becomes "90507042AM",
        /// and 13:05:07.042 gives "130507042PM". The result holds no date, so the same value
        /// returns each day at the same millisecond, and two calls within one millisecond give
        /// equal names. The length varies with the hour and with the culture's AM/PM designator,
        /// which may be empty.
        /// </summary>
        public static string generateName() {
            return DateTime.Now.ToString("H:mm:ss:fff tt").Replace("+", "").Replace(":", "").Replace(" ", "");
        }
    }

}

namespace RenleBex {
    /// <summary>
    /// A record with its own id, an id that points to a master item, and a text value.
    /// </summary>
    public class gxDosyaGruplari {
        public int ItemID { get; set; }
        public int masterId { get; set; }
        public string ItemValue { get ; set; }
        /// <summary>
        /// Both ids arrive as strings and are parsed with int.Parse. Non-numeric or out-of-range
        /// text throws FormatException or OverflowException, and null throws ArgumentNullException,
        /// so no object is created for bad input.
        /// </summary>
        public gxDosyaGruplari(string ItemID, string masterId, string ItemValue) {
            this.ItemID = int.Parse(ItemID);
            this.masterId = int.Parse(masterId);
            this.ItemValue = ItemValue;
        }
        /// <summary>
        /// Shows the text first, then two spaces, a semicolon and the id. For example, ItemValue
        /// "Docs" with ItemID 7 gives "Docs  ; 7". masterId is not shown.
        /// </summary>
        public override string ToString() {
            return this.ItemValue + "  ; " + this.ItemID.ToString();
        }
    }
}
