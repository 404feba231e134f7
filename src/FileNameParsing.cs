/*
 * Splits an image file name on underscores and reads its tokens from the end: an optional zoom
 * token, then a pairing word looked up in a fixed table, then a three-digit fiber token. The
 * tokens before these are joined into a prefix. IsPaired compares two parsed names field by field.
 * Both words of a table entry give the same PairNumber, so the two halves of a pair compare equal.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace FOCIS_2Go
{
    public class FileNameParsing
    {
        private string thisfile = string.Empty;
        private string[] nameItems;
        /// <summary>
        /// Each key and its value form one pair. SortedList orders entries by key, so the pair
        /// index follows alphabetical key order.
        /// </summary>
        private SortedList<String, String> ImagePairings = new SortedList<string, string>()
            {{"before","after"},
             {"input", "output"},
             {"cleaningbefore", "cleaningafter"},
             {"matingbulkhead", "matingjumper"},
             {"asbuilt", "asfound"}};
        public string Extension { get; set; }
        public string Zoom { get; set; }
        public string Pairing { get; set; }
        public string Fiber { get; set; }
        public string FilenamePrefix { get; set; }
        public int PairIndex { get; set; }
        public int PairNumber { get; set; }

        // Constructor
        public FileNameParsing(string filename)
        {
            // -1 means no pairing word was found.
            PairIndex = -1;
            PairNumber = -1;
            this.Extension = Path.GetExtension(filename).ToLower();
            this.nameItems = Path.GetFileNameWithoutExtension(filename).Split('_');
            this.FilenamePrefix = String.Empty;
            this.thisfile = filename;

            int index = this.nameItems.Length - 1;

            // IsMatch is unanchored, so any last token containing, for example, "1P" is taken as
            // the zoom.
            if (Regex.IsMatch(this.nameItems[index], "(1|2)(P|F)"))
            {
                this.Zoom = this.nameItems[index];
                index--;
            }
            else if (Regex.IsMatch(this.nameItems[index], "N[0-9][0-9]"))
            {
                this.Zoom = this.nameItems[index];
                index--;
            }

            if (index >= 1)
            {
                this.PairNumber = GetImagePairingIndex(this.nameItems[index]);
                if (this.PairNumber >= 0) // Is the name of the file a pairing
                {
                    this.Pairing = this.nameItems[index];
                    this.PairIndex = index;
                    index--;
                }
                else if (index - 1 > 0)
                {
                    // When the token just before the zoom is not a pairing word, the one before it
                    // is tried. index is not moved, so that token stays the fiber candidate.
                    string pairtmp = this.nameItems[index - 1];
                    this.PairNumber = GetImagePairingIndex(pairtmp);
                    if (this.PairNumber >= 0)
                    {
                        this.Pairing = pairtmp;
                        this.PairIndex = index - 1;
                    }
                }
            }

            // Fiber and the prefix are set only here, so a name without a three-digit token keeps
            // an empty prefix and a null Fiber.
            if (index > 0 && Regex.IsMatch(this.nameItems[index], "[0-9][0-9][0-9]"))
            {
                this.Fiber = this.nameItems[index];

                // The prefix stops at the pairing token when it lies before the fiber. For
                // example, "site_before_001_1P" gives PairIndex 1 and fiber index 2, so the prefix
                // is "site_".
                int range = this.PairIndex > 0 && this.PairIndex < index ? this.PairIndex : index;

                for (int ifile = 0; ifile < range; ifile++)
                {
                    this.FilenamePrefix = this.FilenamePrefix + this.nameItems[ifile] + "_";
                }
            }

        }

        public bool IsPaired(FileNameParsing item2)
        {
            return this.FilenamePrefix == item2.FilenamePrefix &&
                    this.Fiber == item2.Fiber &&
                    this.PairIndex == item2.PairIndex &&
                    this.Zoom == item2.Zoom &&
                    this.PairNumber == item2.PairNumber;
        }

        private int GetImagePairingIndex(string strPairing)
        {
            strPairing = strPairing.ToLower();
            if (this.ImagePairings.ContainsKey(strPairing))
            {
                // "before" is key index 1 and "after" is its value at index 1, so both return 2.
                return this.ImagePairings.IndexOfKey(strPairing) * 2;
            }
            else if (this.ImagePairings.ContainsValue(strPairing))
            {
                return this.ImagePairings.IndexOfValue(strPairing) * 2;
            }

            return -1;
        }
    }
}
