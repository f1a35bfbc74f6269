using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZwCADHost;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZWBHP_Symbols.Library;

namespace ZWBHP.Tests
{
    public class LibraryTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        static object Get(object o, string field) => o.GetType().GetField(field, Any).GetValue(o);
        static T Get<T>(object o, string field) => (T)Get(o, field);
        static object Call(object o, string method, params object[] args) => o.GetType().GetMethod(method, Any).Invoke(o, args);

        static string StorePath => (string)typeof(Library_dlg).Assembly.GetType("ZWBHP_Symbols.Library.LibraryStore")
            .GetProperty("StorePath", Any).GetValue(null);

        /// <summary>Runs the test with the user's library file (favourites, recent) restored afterwards.</summary>
        static void KeepingStore(Action test)
        {
            string saved = File.Exists(StorePath) ? File.ReadAllText(StorePath) : null;
            try { test(); }
            finally
            {
                if (saved != null) File.WriteAllText(StorePath, saved);
                else File.Delete(StorePath);
            }
        }

        /// <summary>Runs BHPLibrary, hands its modeless dialog to the test and closes it at the end.</summary>
        static void WithLibrary(Action<Library_dlg, TreeView> test)
        {
            Plugin.Start();
            Plugin.Run("BHPLibrary");
            Library_dlg d = Application.OpenForms.OfType<Library_dlg>().Single();
            try { test(d, Get<TreeView>(d, "Files_treeView")); }
            finally { d.Close(); }
        }

        static List<string> Listed(Library_dlg d) =>
            ((IEnumerable)Get(Get(d, "Signs_grid"), "items")).Cast<object>().Select(i => Get<string>(i, "Name")).ToList();

        /// <summary>Clicks the sign's tile in the grid.</summary>
        static void Pick(Library_dlg d, string name)
        {
            object grid = Get(d, "Signs_grid");
            Rectangle r = (Rectangle)Call(grid, "TileBounds", Listed(d).IndexOf(name));
            Call(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, r.X + 2, r.Y + 2, 0));
        }

        static TreeNode Node(TreeNodeCollection nodes, string textId) =>
            nodes.Cast<TreeNode>().Single(n => n.Text == Plugin.Text(textId));

        [Fact]
        public void LibraryListsTheSampleSignsByCategoryAndSearchesNamesAndDescriptions()
        {
            WithLibrary((d, tree) =>
            {
                TreeNode root = tree.Nodes[0];
                Assert.Equal(5, root.Nodes.Count);
                tree.SelectedNode = Node(root.Nodes, "IDS_Library_Category_E");
                Assert.Equal(new[] { "E001", "E002" }, Listed(d).OrderBy(n => n));
                tree.SelectedNode = Node(root.Nodes, "IDS_Library_Category_F");
                Assert.Equal(new[] { "F001" }, Listed(d));
                Pick(d, "F001");
                Assert.Equal("Gaśnica", Get<Label>(d, "Label_Description").Text);

                tree.SelectedNode = root;
                Assert.Equal(new[] { "E001", "E002", "F001", "M001", "P001", "W001" }, Listed(d).OrderBy(n => n));
                TextBox search = Get<TextBox>(d, "Search");
                search.Text = "e00";
                Assert.Equal(new[] { "E001", "E002" }, Listed(d).OrderBy(n => n));
                search.Text = " OGÓLNY ";
                Assert.Equal(new[] { "M001", "P001", "W001" }, Listed(d).OrderBy(n => n));
                search.Text = "";
                Assert.Equal(6, Listed(d).Count);
            });
        }

        [Fact]
        public void FavouritesAreAddedAndRemovedInTheUsersLibraryFile()
        {
            KeepingStore(() => WithLibrary((d, tree) =>
            {
                Button fav = Get<Button>(d, "B_Favorite");
                Func<string[]> favourites = () => File.ReadAllLines(StorePath)
                    .SkipWhile(l => l != "[FAVORITES]").Skip(1).TakeWhile(l => !l.StartsWith("[")).ToArray();
                tree.SelectedNode = tree.Nodes[0];
                Pick(d, "W001");
                fav.PerformClick();
                Assert.Equal(Plugin.Text("IDS_Library_RemoveFavorite"), fav.Text);
                string line = Assert.Single(favourites(), l => l.StartsWith("BhpSign|W001|"));
                Assert.EndsWith("W001.dwg", line.Split('|')[2]);
                Assert.True(File.Exists(line.Split('|')[2]));

                tree.SelectedNode = Node(tree.Nodes, "IDS_Library_Nodes_Favorites");
                Assert.Contains("W001", Listed(d));
                Pick(d, "W001");
                fav.PerformClick();
                Assert.DoesNotContain("W001", Listed(d));
                Assert.DoesNotContain(favourites(), l => l.StartsWith("BhpSign|W001|"));
                Assert.Equal(Plugin.Text("IDS_Library_AddFavorite"), fav.Text);
            }));
        }

        [Fact]
        public void ALibraryFileThatCannotBeReadIsNotSavedOver()
        {
            KeepingStore(() =>
            {
                Directory.CreateDirectory(Path.GetDirectoryName(StorePath));
                File.WriteAllText(StorePath, "[CATALOGS]\n0|" + Plugin.Dir + "\n");
                typeof(Library_dlg).Assembly.GetType("ZWBHP_Symbols.Library.LibraryStore").GetField("loaded", Any).SetValue(null, false);
                // Another session holds the file while the library opens, and lets it go before a favourite is added.
                FileStream held = File.Open(StorePath, FileMode.Open, FileAccess.Read, FileShare.None);
                WithLibrary((d, tree) =>
                {
                    held.Dispose();
                    tree.SelectedNode = tree.Nodes[0];
                    Pick(d, "W001");
                    Get<Button>(d, "B_Favorite").PerformClick();
                });
                Assert.Equal("[CATALOGS]\n0|" + Plugin.Dir + "\n", File.ReadAllText(StorePath));
            });
        }

        [Fact]
        public void InsertingASignDrawsItWithItsReferenceLineAndDescriptionAsOneGroup()
        {
            KeepingStore(() => WithLibrary((d, tree) =>
            {
                tree.SelectedNode = tree.Nodes[0];
                Pick(d, "E001");
                Get<CheckBox>(d, "Check_ReferenceLine").Checked = true;
                Get<CheckBox>(d, "Check_Attributes").Checked = true;
                Get<ComboBox>(d, "CB_Type").SelectedIndex = 1;
                Get<ComboBox>(d, "CB_Backlit").SelectedIndex = 1;
                // Reference line from 0,0 through 10,10 to 20,10, Enter, then the rotation.
                Host.Input("0,0", "10,10", "20,10", "", "90");
                Get<Button>(d, "B_Insert").PerformClick();
                Assert.False(d.Visible);
            }));

            BlockReference sign = Plugin.All<BlockReference>().Single(b => b.Name == "E001");
            BlockReference desc = Plugin.All<BlockReference>().Single(b => b.Name == Plugin.Text("IDS_Layers_Signs_Desc"));
            MLeader line = Assert.Single(Plugin.All<MLeader>());
            Assert.Equal(new Point3d(20, 10, 0), sign.Position);
            Assert.Equal(Math.PI / 2, sign.Rotation, 9);
            Assert.Equal(new[] { new Point3d(0, 0, 0), new Point3d(10, 10, 0), new Point3d(20, 10, 0) },
                Enumerable.Range(0, line.VerticesCount(0)).Select(i => line.GetVertex(0, i)));
            Assert.Equal(Plugin.Text("IDS_Layers_Signs"), sign.Layer);
            Assert.Equal(Plugin.Text("IDS_Layers_Signs"), line.Layer);
            Assert.Equal(Plugin.Text("IDS_Layers_Signs_Descriptions"), desc.Layer);
            Assert.Equal(sign.Position, desc.Position);
            using (Transaction tr = Plugin.Db.TransactionManager.StartTransaction())
            {
                Dictionary<string, AttributeReference> att = desc.AttributeCollection
                    .Select(id => (AttributeReference)tr.GetObject(id, OpenMode.ForRead)).ToDictionary(a => a.Tag);
                Assert.Equal("E001", att["NAME"].TextString);
                Assert.Equal(Plugin.Text("IDS_Library_Suspended"), att["TYPE"].TextString);
                Assert.Equal(Plugin.Text("IDS_Library_Illuminated"), att["LIT"].TextString);
                // 55,50 in the sign's own units, turned with it about its position.
                Assert.Equal(new Point3d(-30, 65, 0), att["TYPE"].Position);
            }
            Group g = Assert.Single(Plugin.Groups());
            Assert.Equal(new[] { sign.ObjectId, desc.ObjectId, line.ObjectId }.OrderBy(i => i.Handle.Value),
                g.GetAllEntityIds().OrderBy(i => i.Handle.Value));
        }
    }
}
