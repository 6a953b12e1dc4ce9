/*
 * Offers a case-insensitive .jpeg/.jpg extension check on a path and a count of how often a string
 * occurs in a list.
 */
using System;
using System.Collections.Generic;
namespace PhotosAnalyzer
{
    public static class Utility
    {
        public static bool IsJpeg(string path)
        {
            System.IO.FileInfo fInfo = new System.IO.FileInfo(path);
            if (".jpeg".Equals(fInfo.Extension, StringComparison.OrdinalIgnoreCase))
                return true;
            if (".jpg".Equals(fInfo.Extension, StringComparison.OrdinalIgnoreCase))
                return true;
            return false;
        }

        //count for duplicate string items in a list<string>
        public static int ListDuplicateCounter(List<string> list, string str)
        {
            List<string> list2 = new List<string>(list);
            list2.RemoveAll(x => x == str);
            // Matches are removed from a copy, so the caller's list is unchanged; e.g. [a,b,a]
            // with a gives 3-1=2.
            return list.Count - list2.Count;
        }
    }
}
