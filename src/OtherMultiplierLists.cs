/*
 * Keeps a separate list of distinct calls for each band, created on first use, and copies a band's
 * list into a ListBox on request.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalleDor
{
    // The multipliers (calls) worked on each band
    public static class OtherMultiplierLists
    {
        private static Dictionary<string, List<string>> bandLists = new Dictionary<string, List<string>>();

        public static List<string> GetList(string band)
        {
            List<string> list;
            // An unknown band gets a new empty list that is stored, so callers always receive the
            // live list held here.
            if (!bandLists.TryGetValue(band, out list))
            {
                list = new List<string>();
                bandLists[band] = list;
            }
            return list;
        }

        public static void ClearMultiplierLists()
        {
            bandLists.Clear();
        }

        public static void AddToList(string band, string call)
        {
            List<string> list = GetList(band);
            // List.Contains compares strings exactly, so "k1abc" and "K1ABC" would both be added.
            if (!list.Contains(call))
            {
                list.Add(call);
            }
        }

        public static void AddSingleToList(string band, string call, Form form, ListBox listBox)
        {
            AddToList(band, call);
            RefreshListboxForCurrentBand(form, listBox, band);
        }

        public static void RefreshListboxForCurrentBand(Form form, ListBox listBox, string band)
        {
            // The box's contents are replaced with the band's calls in the order they were added.
            listBox.Items.Clear();
            listBox.Items.AddRange(GetList(band).ToArray());
        }
    }
}
