/*
 * Tests the shared helpers in FunSys and FunHas and the combo item types: access-list matching,
 * substituting a default for empty values, recording a tree's expand state, cleaning file names,
 * round-tripping images through Base64, coding a password with the login as key, and the ToString
 * text that callers read. The tests do not depend on each other. Only the tree test needs the UI
 * thread, so it runs inside Ui.Run and shows the form before expanding a node.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Xunit;

namespace Kancelista.Tests
{
    public class FunSysTests
    {
        [Fact]
        public void JestDostepMatchesWholeIdsOfTheAccessList()
        {
            // An empty access list grants nothing, and "wszystkie" on either side grants
            // everything.
            Assert.False(FunSys.JestDostep("5", ""));
            Assert.True(FunSys.JestDostep("5", "wszystkie"));
            Assert.True(FunSys.JestDostep("wszystkie", "3"));
            // Both sides are comma lists, and a space after a comma is accepted. Any shared id
            // grants access, here 5.
            Assert.True(FunSys.JestDostep("2, 5", "1,5,7"));
            // Matching is on whole ids, so "1" must not match inside "11" or "21".
            Assert.False(FunSys.JestDostep("1", "11,21"));
            // An id may carry a letter suffix, and the suffix must match too: "7u" matches and
            // "7o" does not.
            Assert.True(FunSys.JestDostep("7u", "3o,7u"));
            Assert.False(FunSys.JestDostep("7o", "3o,7u"));
        }

        [Fact]
        public void PodstawNullGivesTheDefaultForEmptyValues()
        {
            // Null, DBNull, zero and a combo item whose value is 0 all count as empty and give the
            // default text. A real number gives its own text.
            Assert.Equal("null", FunSys.PodstawNullStr(null, "null"));
            Assert.Equal("null", FunSys.PodstawNullStr(DBNull.Value, "null"));
            Assert.Equal("null", FunSys.PodstawNullStr(0L, "null"));
            Assert.Equal("null", FunSys.PodstawNullStr(new ComboItemNumValue("(brak)", 0, ""), "null"));
            Assert.Equal("12", FunSys.PodstawNullStr(12L, "null"));
            // The number variant gives the default for null and for text that is not a number, and
            // gives the number itself otherwise.
            Assert.Equal(-1, FunSys.PodstawNullValue(null, -1));
            Assert.Equal(-1, FunSys.PodstawNullValue("abc", -1));
            Assert.Equal(7, FunSys.PodstawNullValue(7L, -1));
        }

        // OdswiezTree collapses a node only when its path + "0" is in the list, and FunProg looks
        // for entries past index 0, so the first entry is the first root.
        [Fact]
        public void TreeViewToListRecordsExpandStatePreOrder()
        {
            Ui.Run(() =>
            {
                TreeView tree = new TreeView();
                TreeNode rejestry = tree.Nodes.Add("Rejestry");
                TreeNode grupa = rejestry.Nodes.Add("Kancelaria");
                grupa.Nodes.Add("Pisma");
                tree.Nodes.Add("Użytkownicy");
                new Form { Controls = { tree } }.Show();
                rejestry.Expand();
                List<string> lista = new List<string>();
                FunSys.TreeViewToList(tree, ref lista);
                // Each entry is the node's full path plus 1 if expanded or 0 if collapsed, with a
                // parent listed before its children. The unexpanded child "Kancelaria" records 0
                // even though it has a child of its own.
                Assert.Equal(new[] { "Rejestry1", "Rejestry\\Kancelaria0", "Rejestry\\Kancelaria\\Pisma0", "Użytkownicy0" }, lista);
            });
        }

        [Fact]
        public void PlikNazwaValidReplacesWindowsInvalidCharacters()
        {
            // Each of the nine characters Windows forbids in file names becomes an underscore.
            Assert.Equal("a_b_c_d_e_f_g_h_i_", FunSys.PlikNazwaValid("a\\b/c:d*e?f\"g<h>i|"));
            // Leading and trailing spaces and trailing dots are trimmed away.
            Assert.Equal("Pismo nr 5", FunSys.PlikNazwaValid(" Pismo nr 5.. "));
        }

        [Fact]
        public void ImageSurvivesBase64AndEmptyTextGivesNoImage()
        {
            Bitmap obraz = new Bitmap(20, 10);
            obraz.SetPixel(3, 4, Color.Red);
            // PNG is lossless, so the single red pixel must come back exactly.
            Image wynik = FunSys.Base64ToImage(FunSys.ImageToBase64(obraz, ImageFormat.Png));
            Assert.Equal(new Size(20, 10), wynik.Size);
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)wynik).GetPixel(3, 4).ToArgb());
            // Empty text decodes to null instead of throwing.
            Assert.Null(FunSys.Base64ToImage(""));
        }

        [Fact]
        public void HasloRoundTripsKeyedByLogin()
        {
            // The login keys the coding, and the coded text must not show the plain password.
            string kod = FunHas.HasloKoduj("Tajne'hasło", "Jan");
            Assert.DoesNotContain("Tajne", kod);
            // Decoding with the login in another case still works, so the key ignores case.
            // Another login gives a different text.
            Assert.Equal("Tajne'hasło", FunHas.HasloDekoduj(kod, "jan"));
            Assert.NotEqual("Tajne'hasło", FunHas.HasloDekoduj(kod, "ewa"));
            // An empty login still round-trips.
            Assert.Equal("abc", FunHas.HasloDekoduj(FunHas.HasloKoduj("abc", ""), ""));
            // Empty input, or input that is not valid coded text, decodes to an empty string
            // instead of failing.
            Assert.Equal("", FunHas.HasloDekoduj("", "jan"));
            Assert.Equal("", FunHas.HasloDekoduj("nie-hex", "jan"));
        }

        // The document window tells "no ValueMember yet" by the item's type name, and the filter
        // combo restores its choice by the displayed text.
        [Fact]
        public void ComboItemsShowAsTheirCallersExpect()
        {
            Assert.Equal("Kancelista.ComboItemNumValue", new ComboItemNumValue("Pismo", 3, "PIS").ToString());
            Assert.Equal("Kancelista.ComboItemStrValue", new ComboItemStrValue("Pismo", "3", "PIS").ToString());
            Assert.Equal("Microsoft SQL Server Compact 3.5", new ComboItemString("sdf", "Microsoft SQL Server Compact 3.5").ToString());
        }
    }
}
