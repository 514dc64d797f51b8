/*
 * Maps fixed integer keys to language codes, either bare like "en" or with a region suffix like
 * "en-US", and returns the code for a given key. The table lives in a static field that the
 * instance constructor fills, so an instance must be created before any lookup, and all instances
 * read the same table.
 */
using System.Collections.Generic;

namespace IronSoftware.Pdfium.Extensions
{
    /// <summary>
    /// Holds no instance fields, so any instance can serve a lookup as well as any other.
    /// </summary>
    internal class NaturalLanguagesDict
    {
        /// <summary>
        /// Static, so every instance shares it. It stays null until the first constructor call, and
        /// a lookup before that throws a NullReferenceException.
        /// </summary>
        private static Dictionary<int, string> LanguageIdetifier;

        /// <summary>
        /// Each call builds a new dictionary and replaces the shared one. The contents are the same
        /// every time, so a second construction changes no lookup result.
        /// </summary>
        internal NaturalLanguagesDict()
        {
            // Keys run without gaps from 1 to 259. Keys 1 to 28 hold bare two-letter codes in
            // alphabetical order, and 29 to 259 hold language-region codes, also in alphabetical
            // order. Each number is written out, so appending a new code as 260 leaves every
            // existing key pointing at the same code, while inserting one in alphabetical place
            // would mean renumbering every later entry.
            LanguageIdetifier = new Dictionary<int, string> {
            { 1, "ar" }, { 2, "bn" }, { 3, "ch" }, { 4, "da" }, { 5, "de" }, { 6, "el" }, { 7, "en" }, { 8, "es" }, { 9, "fr" }, { 10, "ga" }, { 11, "hr" }, { 12, "hu" }, { 13, "it" }, { 14, "ko" }, { 15, "ln" }, { 16, "ms" }, { 17, "nl" }, { 18, "pt" }, { 19, "sd" }, { 20, "sr" }, { 21, "ss" }, { 22, "sv" }, { 23, "sw" }, { 24, "ta" }, { 25, "tn" }, { 26, "tr" }, { 27, "ur" }, { 28, "zh" }, { 29, "ar-AE" }, { 30, "ar-BH" }, { 31, "ar-DZ" }, { 32, "ar-EG" }, { 33, "ar-IL" }, { 34, "ar-IQ" }, { 35, "ar-JO" }, { 36, "ar-KW" }, { 37, "ar-LB" }, { 38, "ar-LY" }, { 39, "ar-MA" }, { 40, "ar-MR" }, { 41, "ar-OM" }, { 42, "ar-PS" }, { 43, "ar-QA" }, { 44, "ar-SA" }, { 45, "ar-SD" }, { 46, "ar-SO" }, { 47, "ar-SY" }, { 48, "ar-TD" }, { 49, "ar-TN" }, { 50, "ar-YE" }, { 51, "bn-BD" }, { 52, "bn-IN" }, { 53, "bn-SG" }, { 54, "ch-GU" }, { 55, "ch-MP" }, { 56, "cy-GB" }, { 57, "da-DK" }, { 58, "da-GL" }, { 59, "de-AT" }, { 60, "de-BE" }, { 61, "de-CH" }, { 62, "de-DE" }, { 63, "de-DK" }, { 64, "de-LI" }, { 65, "de-LU" }, { 66, "el-CY" }, { 67, "el-GR" }, { 68, "en-AG" }, { 69, "en-AI" }, { 70, "en-AS" }, { 71, "en-AU" }, { 72, "en-BB" }, { 73, "en-BM" }, { 74, "en-BN" }, { 75, "en-BS" }, { 76, "en-BW" }, { 77, "en-BZ" }, { 78, "en-CA" }, { 79, "en-CK" }, { 80, "en-CM" }, { 81, "en-DM" }, { 82, "en-ER" }, { 83, "en-ET" }, { 84, "en-FJ" }, { 85, "en-FK" }, { 86, "en-FM" }, { 87, "en-GB" }, { 88, "en-GD" }, { 89, "en-GH" }, { 90, "en-GI" }, { 91, "en-GM" }, { 92, "en-GU" }, { 93, "en-GY" }, { 94, "en-IE" }, { 95, "en-IL" }, { 96, "en-IO" }, { 97, "en-JM" }, { 98, "en-KE" }, { 99, "en-KI" }, { 100, "en-KN" }, { 101, "en-KY" }, { 102, "en-LC" }, { 103, "en-LR" }, { 104, "en-LS" }, { 105, "en-MP" }, { 106, "en-MS" }, { 107, "en-MT" }, { 108, "en-MU" }, { 109, "en-MW" }, { 110, "en-NA" }, { 111, "en-NF" }, { 112, "en-NG" }, { 113, "en-NR" }, { 114, "en-NU" }, { 115, "en-NZ" }, { 116, "en-PG" }, { 117, "en-PH" }, { 118, "en-PK" }, { 119, "en-PN" }, { 120, "en-PR" }, { 121, "en-PW" }, { 122, "en-RW" }, { 123, "en-SB" }, { 124, "en-SC" }, { 125, "en-SG" }, { 126, "en-SH" }, { 127, "en-SL" }, { 128, "en-SO" }, { 129, "en-SZ" }, { 130, "en-TC" }, { 131, "en-TK" }, { 132, "en-TO" }, { 133, "en-TT" }, { 134, "en-UG" }, { 135, "en-US" }, { 136, "en-VC" }, { 137, "en-VG" }, { 138, "en-VI" }, { 139, "en-VU" }, { 140, "en-WS" }, { 141, "en-ZA" }, { 142, "en-ZM" }, { 143, "en-ZW" }, { 144, "es-AR" }, { 145, "es-BO" }, { 146, "es-CL" }, { 147, "es-CO" }, { 148, "es-CR" }, { 149, "es-CU" }, { 150, "es-DO" }, { 151, "es-EC" }, { 152, "es-ES" }, { 153, "es-GQ" }, { 154, "es-GT" }, { 155, "es-HN" }, { 156, "es-MX" }, { 157, "es-NI" }, { 158, "es-PA" }, { 159, "es-PE" }, { 160, "es-PR" }, { 161, "es-PY" }, { 162, "es-SV" }, { 163, "es-US" }, { 164, "es-UY" }, { 165, "es-VE" }, { 166, "fr-AD" }, { 167, "fr-BE" }, { 168, "fr-BF" }, { 169, "fr-BI" }, { 170, "fr-BJ" }, { 171, "fr-CA" }, { 172, "fr-CD" }, { 173, "fr-CF" }, { 174, "fr-CG" }, { 175, "fr-CH" }, { 176, "fr-CI" }, { 177, "fr-CM" }, { 178, "fr-DJ" }, { 179, "fr-FR" }, { 180, "fr-GA" }, { 181, "fr-GB" }, { 182, "fr-GF" }, { 183, "fr-GN" }, { 184, "fr-GP" }, { 185, "fr-HT" }, { 186, "fr-IT" }, { 187, "fr-KM" }, { 188, "fr-LB" }, { 189, "fr-LU" }, { 190, "fr-MC" }, { 191, "fr-MG" }, { 192, "fr-ML" }, { 193, "fr-MQ" }, { 194, "fr-NC" }, { 195, "fr-PF" }, { 196, "fr-PM" }, { 197, "fr-RE" }, { 198, "fr-RW" }, { 199, "fr-SC" }, { 200, "fr-TD" }, { 201, "fr-TG" }, { 202, "fr-VU" }, { 203, "fr-WF" }, { 204, "fr-YT" }, { 205, "ga-GB" }, { 206, "ga-IE" }, { 207, "gd-GB" }, { 208, "gv-GB" }, { 209, "hr-BA" }, { 210, "hr-HR" }, { 211, "hu-HU" }, { 212, "hu-SI" }, { 213, "it-CH" }, { 214, "it-HR" }, { 215, "it-IT" }, { 216, "it-SI" }, { 217, "it-SM" }, { 218, "ko-KP" }, { 219, "ko-KR" }, { 220, "kw-GB" }, { 221, "ln-CD" }, { 222, "ln-CG" }, { 223, "ms-BN" }, { 224, "ms-MY" }, { 225, "ms-SG" }, { 226, "nl-AN" }, { 227, "nl-AW" }, { 228, "nl-BE" }, { 229, "nl-NL" }, { 230, "nl-SR" }, { 231, "pt-AO" }, { 232, "pt-BR" }, { 233, "pt-CV" }, { 234, "pt-GW" }, { 235, "pt-MZ" }, { 236, "pt-PT" }, { 237, "pt-ST" }, { 238, "sd-IN" }, { 239, "sd-PK" }, { 240, "sr-BA" }, { 241, "sr-YU" }, { 242, "ss-SZ" }, { 243, "ss-ZA" }, { 244, "sv-FI" }, { 245, "sv-SE" }, { 246, "sw-KE" }, { 247, "sw-TZ" }, { 248, "ta-IN" }, { 249, "ta-SG" }, { 250, "tn-BW" }, { 251, "tn-ZA" }, { 252, "tr-BG" }, { 253, "tr-CY" }, { 254, "tr-TR" }, { 255, "ur-IN" }, { 256, "ur-PK" }, { 257, "zh-CN" }, { 258, "zh-SG" }, { 259, "zh-TW" }
            };
        }

        /// <summary>
        /// Returns the code stored under the given key; for example, 7 gives "en" and 135 gives
        /// "en-US".
        /// </summary>
        internal string GetLanguageIdentifier(int index)
        {
            // The indexer is the only check here: a key outside 1 to 259, such as 0 or 260, throws
            // KeyNotFoundException rather than returning null.
            return LanguageIdetifier[index];
        }
    }
}
