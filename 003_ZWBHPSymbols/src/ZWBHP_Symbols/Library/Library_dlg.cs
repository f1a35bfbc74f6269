/*
 * Shows a modeless, single-instance sign library window inside ZWCAD: a folder tree on the left, a
 * thumbnail grid on the right, and insertion options below. Selecting a tree node lists its items
 * into currentItems, which the search box filters into the grid without changing the listing.
 * Selecting a grid item loads its preview, description and favourite state and switches the option
 * panel between BHP sign attributes and custom scale/name settings by item kind. Insert copies the
 * options into Library_settings, hides the window and hands the item to InsertBlock under a
 * document lock, then records it as recent. The window also acts as an application-wide message
 * filter while it is open, so the mouse wheel scrolls the grid without focus.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;

namespace ZWBHP_Symbols.Library
{
    public partial class Library_dlg : Form, IMessageFilter
    {
        /// <summary>
        /// Localised string source; every caption, message and combo entry is fetched through it by
        /// key.
        /// </summary>
        private readonly global::Library.ITextProvider texts;
        /// <summary>
        /// Root of the BHP preview PNGs, set on each BuildTree; the matching DWG paths are derived
        /// from it in ListItems.
        /// </summary>
        private string templatesPath;
        /// <summary>
        /// Node whose items are currently listed; null until the first tree selection, which leaves
        /// the remove-catalog button disabled.
        /// </summary>
        private NodeInfo currentNode;
        /// <summary>
        /// Unfiltered listing of currentNode; Search_TextChanged filters this list, so it must stay
        /// the full set while a search phrase is typed.
        /// </summary>
        private System.Collections.Generic.List<LibraryItem> currentItems = new System.Collections.Generic.List<LibraryItem>();
        /// <summary>
        /// Grid selection that Insert and Favourite act on; reset to null whenever the grid
        /// contents are replaced.
        /// </summary>
        private LibraryItem selectedItem;
        private LibraryMode currentMode = LibraryMode.Bhp;
        /// <summary>
        /// Set while the search box is cleared from code so that Search_TextChanged does not
        /// refilter against the old listing.
        /// </summary>
        private bool suppressSearch;
        /// <summary>
        /// The single open dialog; cleared in MainForm_FormClosed so GetInstance creates a fresh
        /// one next time.
        /// </summary>
        private static Library_dlg instance;

        #region Designer controls

        private TreeView Files_treeView;
        private Button B_AddCatalog;
        private Button B_RemoveCatalog;
        private Button B_Favorite;
        private Panel Parameters_panel;
        private ThumbnailGrid Signs_grid;
        private PictureBox selectedSign_Image;
        private Label L_SignName;
        private ComboBox CB_Type;
        private Label label1;
        private Button B_Insert;
        private Button B_Close;
        private TextBox Search;
        private Label L_Search;
        private ComboBox CB_Backlit;
        private CheckBox Check_ReferenceLine;
        private Label label2;
        private GroupBox GB_Attributes;
        private GroupBox GB_Custom;
        private Label L_Scale;
        private NumericUpDown NUD_Scale;
        private Label L_NewName;
        private TextBox TB_NewName;
        private Panel Search_panel;
        private CheckBox Check_Attributes;
        private GroupBox GB_Description;
        private Label Label_Description;

        #endregion

        public Library_dlg(global::Library.ITextProvider txts)
        {
            InitializeComponent();
            texts = txts;
            MaximizeBox = false;
            MinimizeBox = false;
            // The icon file must exist in the data folder; the Icon constructor reads it here,
            // before the window is shown.
            Icon = new Icon(ZWBHP.ZWBHP_App.DataPath + "\\ZWBHP.ico");
            FormBorderStyle = FormBorderStyle.FixedSingle;
            AcceptButton = B_Insert;
            CancelButton = B_Close;
            StartPosition = FormStartPosition.CenterScreen;
            Load += new EventHandler(Library_dlg_Load);
            FormClosed += new FormClosedEventHandler(MainForm_FormClosed);
            Signs_grid.SelectionChanged += new Action<LibraryItem>(Grid_SelectionChanged);
            Signs_grid.ItemActivated += new Action<LibraryItem>(Grid_ItemActivated);
            Signs_grid.TooltipProvider = new Func<LibraryItem, string>(TooltipFor);

            // The three type entries and two illumination entries are added in a fixed order, so
            // the stored indexes in Library_settings must lie in 0..2 and 0..1 respectively.
            CB_Type.Items.Add(texts.get("IDS_Library_Hanging"));
            CB_Type.Items.Add(texts.get("IDS_Library_Suspended"));
            CB_Type.Items.Add(texts.get("IDS_Library_PostMounted"));
            CB_Type.SelectedIndex = Library_settings.selectedType;
            CB_Backlit.Items.Add(texts.get("IDS_Library_Normal"));
            CB_Backlit.Items.Add(texts.get("IDS_Library_Illuminated"));
            CB_Backlit.SelectedIndex = Library_settings.selectedBacklit;
            Check_ReferenceLine.Checked = Library_settings.choiceRef;
            Check_Attributes.Checked = Library_settings.drawAttributes;

            // The designer limits the scale box to 0.01..100000; setting Value outside that range
            // throws, so the stored scale is clamped first, e.g. a saved 0 becomes 0.01.
            decimal scale = (decimal)Library_settings.customScale;
            if (scale < NUD_Scale.Minimum) scale = NUD_Scale.Minimum;
            if (scale > NUD_Scale.Maximum) scale = NUD_Scale.Maximum;
            NUD_Scale.Value = scale;

            // Overwrites the designer's fixed captions with localised texts before the first
            // layout.
            getLPs();
            ApplyMode(LibraryMode.Bhp);
            // Registered here and removed in MainForm_FormClosed, so the filter is active exactly
            // while this window exists.
            System.Windows.Forms.Application.AddMessageFilter(this);
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            System.Windows.Forms.Application.RemoveMessageFilter(this);
            // Without this reset GetInstance would keep returning the closed form until it is
            // disposed.
            instance = null;
        }

        public static Library_dlg GetInstance(global::Library.ITextProvider texts)
        {
            // A closed form may still be referenced but disposed; both cases lead to a new dialog.
            if (instance == null || instance.IsDisposed)
            {
                instance = new Library_dlg(texts);
            }
            return instance;
        }

        public static void ShowForm(global::Library.ITextProvider texts)
        {
            Library_dlg form = GetInstance(texts);
            // A second call does not create another window; it only raises the existing one.
            if (!form.Visible) form.Show();
            else form.BringToFront();
        }

        #region Tree building

        private void Library_dlg_Load(object sender, EventArgs e)
        {
            // The tree is built on Load rather than in the constructor; selecting a node then
            // raises AfterSelect, which fills the grid.
            BuildTree();
            TreeNode root = Files_treeView.Nodes[0];
            // Picks the first category under the BHP root, or the root itself when the previews
            // folder has no subfolders.
            Files_treeView.SelectedNode = root.Nodes.Count > 0 ? root.Nodes[0] : root;
        }

        /// <summary>
        /// Builds the left-hand tree. The whole directory structure is walked, so
        /// subfolders appear as intermediate nodes and selecting any of them
        /// refreshes the thumbnails on the right.
        /// </summary>
        private void BuildTree()
        {
            // Nodes are added in a fixed order: BHP root, Favourites, Recent, Active drawing, then
            // the user libraries root last; SelectUserCatalogNode and B_RemoveCatalog_Click find
            // that root as the last top-level node.
            Files_treeView.BeginUpdate();
            Files_treeView.Nodes.Clear();

            templatesPath = ZWBHP.ZWBHP_App.TemplatesPath + "\\Previews";
            TreeNode bhpRoot = new TreeNode("ZWBHP") { Tag = new NodeInfo(NodeKind.BhpFolder, templatesPath, null) };
            Files_treeView.Nodes.Add(bhpRoot);
            if (Directory.Exists(templatesPath))
            {
                // Subfolders of the BHP tree keep the BhpFolder kind, so any of them lists its
                // PNGs and turns on BHP mode.
                FillFolderNode(bhpRoot, templatesPath, NodeKind.BhpFolder, null);
            }
            bhpRoot.ExpandAll();

            Files_treeView.Nodes.Add(new TreeNode(texts.get("IDS_Library_Nodes_Favorites"))
            { Tag = new NodeInfo(NodeKind.Favorites, null, null) });
            Files_treeView.Nodes.Add(new TreeNode(texts.get("IDS_Library_Nodes_Recent"))
            { Tag = new NodeInfo(NodeKind.Recent, null, null) });
            Files_treeView.Nodes.Add(new TreeNode(texts.get("IDS_Library_Nodes_ActiveDrawing"))
            { Tag = new NodeInfo(NodeKind.ActiveDrawing, null, null) });

            TreeNode userRoot = new TreeNode(texts.get("IDS_Library_Nodes_UserLibraries"))
            { Tag = new NodeInfo(NodeKind.UserRoot, null, null) };
            Files_treeView.Nodes.Add(userRoot);
            foreach (UserCatalog catalog in LibraryStore.Catalogs)
            {
                // The caption is the last path segment; when trimming the separator leaves no
                // segment, the full path is shown instead.
                string caption = Path.GetFileName(catalog.Path.TrimEnd(Path.DirectorySeparatorChar));
                if (string.IsNullOrEmpty(caption)) caption = catalog.Path;
                TreeNode catalogNode = new TreeNode(caption)
                { Tag = new NodeInfo(NodeKind.UserCatalog, catalog.Path, catalog) };
                userRoot.Nodes.Add(catalogNode);
                // A catalog whose folder is missing still gets a node, just without children.
                if (Directory.Exists(catalog.Path))
                {
                    FillFolderNode(catalogNode, catalog.Path, NodeKind.UserFolder, catalog);
                }
            }
            userRoot.Expand();

            Files_treeView.EndUpdate();
        }

        /// <summary>
        /// Recursively adds one node per subfolder, copying kind and catalog to every descendant so
        /// each level lists items the same way.
        /// </summary>
        private void FillFolderNode(TreeNode parent, string path, NodeKind kind, UserCatalog catalog)
        {
            try
            {
                // If GetDirectories fails for this path, this node gets no children; a failure
                // deeper down is caught by the recursive call, so siblings still appear.
                foreach (string dir in Directory.GetDirectories(path))
                {
                    // Only BHP category folders are renamed through LocalizeCategory; user folders
                    // keep their file-system names.
                    string name = kind == NodeKind.BhpFolder
                        ? LocalizeCategory(Path.GetFileName(dir))
                        : Path.GetFileName(dir);

                    TreeNode node = new TreeNode(name) { Tag = new NodeInfo(kind, dir, catalog) };
                    parent.Nodes.Add(node);
                    FillFolderNode(node, dir, kind, catalog);
                }
            }
            catch (Exception)
            {
                // folder without read access: ignore and show the rest
            }
        }

        /// <summary>
        /// Maps the standard sign category folders (E, F, M, P, W) to their names
        /// from the language resources.
        /// </summary>
        private string LocalizeCategory(string folderName)
        {
            string key;
            switch (folderName)
            {
                case "E": key = "IDS_Library_Category_E"; break;
                case "F": key = "IDS_Library_Category_F"; break;
                case "M": key = "IDS_Library_Category_M"; break;
                case "P": key = "IDS_Library_Category_P"; break;
                case "W": key = "IDS_Library_Category_W"; break;
                // Any folder other than the five known ones keeps its own name without a text
                // lookup.
                default: return folderName;
            }
            try
            {
                string value = texts.get(key);
                // An empty or missing translation, or a failing lookup below, falls back to the
                // folder name.
                return string.IsNullOrEmpty(value) ? folderName : value;
            }
            catch (Exception)
            {
                return folderName;
            }
        }

        #endregion

        #region Selection and item listing

        private void Files_treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Nodes without NodeInfo are ignored, leaving the current listing in place.
            if (!(e.Node?.Tag is NodeInfo info)) return;

            currentNode = info;
            // The flag is raised around the clear so Search_TextChanged skips filtering the
            // previous node's items.
            suppressSearch = true;
            Search.Text = "";
            suppressSearch = false;

            // Listing, grid refresh, selection reset and button state run in this order because
            // UpdateSideButtons reads currentNode and UpdateFavoriteButton reads the now-null
            // selectedItem.
            currentItems = ListItems(info);
            Signs_grid.SetItems(currentItems);
            ClearSelectedItem();
            UpdateSideButtons();
            // Applied after ClearSelectedItem so the node kind decides the panel until an item is
            // picked.
            ApplyModeForNode(info);
        }

        /// <summary>Flat listing of items for the given node.</summary>
        private System.Collections.Generic.List<LibraryItem> ListItems(NodeInfo info)
        {
            // Any exception leaves result with the items gathered before it, rather than an empty
            // grid.
            var result = new System.Collections.Generic.List<LibraryItem>();
            try
            {
                switch (info.Kind)
                {
                    case NodeKind.BhpFolder:
                        if (Directory.Exists(info.Path))
                        {
                            // All PNGs below the folder are listed, so a parent node shows the
                            // signs of its subfolders too.
                            foreach (string png in Directory.GetFiles(info.Path, "*.png", SearchOption.AllDirectories))
                            {
                                result.Add(new LibraryItem
                                {
                                    Kind = LibraryItemKind.BhpSign,
                                    Name = Path.GetFileNameWithoutExtension(png),
                                    PreviewPath = png,
                                    DwgPath = Path.ChangeExtension(png.Replace("Previews", "dwgs"), ".dwg")
                                });
                            }
                        }
                        break;

                    case NodeKind.UserRoot:
                        // The user root lists every catalog at once, in catalog order.
                        foreach (UserCatalog catalog in LibraryStore.Catalogs)
                        {
                            AddUserItems(result, catalog.Path, catalog);
                        }
                        break;

                    case NodeKind.UserCatalog:
                    case NodeKind.UserFolder:
                        AddUserItems(result, info.Path, info.Catalog);
                        break;

                    case NodeKind.Favorites:
                        // Stored favourites whose DWG file no longer exists are hidden but not
                        // removed from the store.
                        result.AddRange(LibraryStore.Favorites.Where(f => f.DwgPath != null && File.Exists(f.DwgPath)));
                        break;

                    case NodeKind.Recent:
                        result.AddRange(LibraryStore.Recent.Where(r => r.DwgPath != null && File.Exists(r.DwgPath)));
                        break;

                    case NodeKind.ActiveDrawing:
                        result.AddRange(ListDrawingBlocks());
                        break;
                }
            }
            catch (Exception)
            {
                // unreadable folder: show what we collected so far
            }
            return result;
        }

        /// <summary>
        /// Lists every DWG under path, including subfolders; a null or missing path adds nothing.
        /// </summary>
        private static void AddUserItems(System.Collections.Generic.List<LibraryItem> result, string path, UserCatalog catalog)
        {
            if (path == null || !Directory.Exists(path)) return;

            foreach (string dwg in Directory.GetFiles(path, "*.dwg", SearchOption.AllDirectories))
            {
                string preview = null;
                // A PNG beside the DWG is used only when the catalog opted in and the file exists;
                // otherwise PreviewPath stays null and LoadPreview falls back to the DWG.
                if (catalog != null && catalog.UsePngPreviews)
                {
                    string candidate = Path.ChangeExtension(dwg, ".png");
                    if (File.Exists(candidate)) preview = candidate;
                }
                result.Add(new LibraryItem
                {
                    Kind = LibraryItemKind.CustomDwg,
                    Name = Path.GetFileNameWithoutExtension(dwg),
                    DwgPath = dwg,
                    PreviewPath = preview
                });
            }
        }

        /// <summary>Block definitions of the active drawing, with their previews.</summary>
        private System.Collections.Generic.List<LibraryItem> ListDrawingBlocks()
        {
            var result = new System.Collections.Generic.List<LibraryItem>();
            // With no drawing open the Active drawing node shows an empty grid.
            Document doc = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            if (doc == null) return result;

            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = (BlockTable)tr.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
                foreach (ObjectId id in blockTable)
                {
                    BlockTableRecord record = tr.GetObject(id, OpenMode.ForRead) as BlockTableRecord;
                    // Only named, user-insertable definitions remain: anonymous blocks, layouts,
                    // external references and names starting with an asterisk are skipped.
                    if (record == null || record.IsAnonymous || record.IsLayout
                        || record.IsFromExternalReference || record.Name.StartsWith("*"))
                    {
                        continue;
                    }

                    LibraryItem item = new LibraryItem { Kind = LibraryItemKind.DrawingBlock, Name = record.Name };
                    System.Drawing.Image thumb = null;
                    try
                    {
                        if (record.PreviewIcon != null)
                        {
                            // The preview icon is turned into a thumbnail once per listing and
                            // stored under the item's cache key.
                            thumb = ThumbnailCache.MakeThumb(record.PreviewIcon, 69);
                        }
                    }
                    catch (Exception)
                    {
                        // no embedded preview for this block
                    }
                    // Blocks without a usable preview get a placeholder so the cache always holds
                    // an image for every listed block.
                    ThumbnailCache.Put(item.CacheKey, thumb ?? ThumbnailCache.RenderPlaceholder("BLK"));
                    result.Add(item);
                }
                tr.Commit();
            }
            return result;
        }

        private void Grid_SelectionChanged(LibraryItem item)
        {
            selectedItem = item;

            // The old image is replaced first and disposed after, so the picture box never draws a
            // disposed bitmap.
            System.Drawing.Image old = selectedSign_Image.Image;
            selectedSign_Image.Image = LoadPreview(item);
            selectedSign_Image.SizeMode = PictureBoxSizeMode.Zoom;
            if (old != null) old.Dispose();

            // Assumes a non-null item; clearing goes through ClearSelectedItem instead.
            L_SignName.Text = texts.get("IDS_Library_Labels_SignName") + ": " + item.Name;
            Label_Description.Text = GetSignDescription(item.Name);
            // Drawing blocks and custom DWGs both use the custom panel; only BHP signs show
            // attributes.
            ApplyMode(item.Kind == LibraryItemKind.BhpSign ? LibraryMode.Bhp : LibraryMode.Custom);
            UpdateFavoriteButton();
        }

        private void Grid_ItemActivated(LibraryItem item)
        {
            // double click inserts the sign
            B_Insert_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Tries the PNG preview, then the DWG's embedded thumbnail, then the cached image; returns
        /// null when none works.
        /// </summary>
        private static System.Drawing.Image LoadPreview(LibraryItem item)
        {
            try
            {
                if (item.PreviewPath != null && File.Exists(item.PreviewPath))
                {
                    // The no-lock loader keeps the PNG file free while it is shown.
                    return ThumbnailCache.LoadImageNoLock(item.PreviewPath);
                }
                if (item.DwgPath != null && File.Exists(item.DwgPath))
                {
                    return DwgThumbnail.Extract(item.DwgPath);
                }
                System.Drawing.Image cached = ThumbnailCache.TryGet(item.CacheKey);
                // A copy is returned because the picture box image is disposed on the next
                // selection, which would otherwise destroy the cached bitmap.
                if (cached != null) return new Bitmap(cached);
            }
            catch (Exception)
            {
                // unreadable preview: empty selection image
            }
            return null;
        }

        private void ClearSelectedItem()
        {
            selectedItem = null;
            System.Drawing.Image old = selectedSign_Image.Image;
            selectedSign_Image.Image = null;
            // Disposing after detaching releases the file-backed bitmap loaded by LoadPreview.
            if (old != null) old.Dispose();
            L_SignName.Text = texts.get("IDS_Library_Labels_SignName") + ": ";
            Label_Description.Text = "";
            UpdateFavoriteButton();
        }

        private void ApplyModeForNode(NodeInfo info)
        {
            switch (info.Kind)
            {
                case NodeKind.BhpFolder:
                    ApplyMode(LibraryMode.Bhp);
                    break;
                case NodeKind.UserCatalog:
                case NodeKind.UserFolder:
                case NodeKind.Favorites:
                case NodeKind.Recent:
                    ApplyMode(LibraryMode.Custom);
                    break;
                // UserRoot / ActiveDrawing: keep last mode
            }
        }

        /// <summary>
        /// Switches which option groups are visible; the BHP and custom groups share the same
        /// location in the panel, so only one is shown.
        /// </summary>
        private void ApplyMode(LibraryMode mode)
        {
            currentMode = mode;
            bool bhp = mode == LibraryMode.Bhp;
            GB_Attributes.Visible = bhp;
            Check_Attributes.Visible = bhp;
            Check_ReferenceLine.Visible = bhp;
            GB_Description.Visible = bhp;
            GB_Custom.Visible = !bhp;
        }

        private void Search_TextChanged(object sender, EventArgs e)
        {
            if (suppressSearch) return;
            string phrase = Search.Text.Trim();

            // An empty or whitespace phrase restores the full listing; otherwise a new filtered
            // list is shown and currentItems is kept intact.
            var filtered = phrase.Length == 0
                ? currentItems
                : currentItems.Where(i => Matches(i, phrase)).ToList();

            Signs_grid.SetItems(filtered);
            // The previous selection may not be in the filtered grid, so it is cleared.
            ClearSelectedItem();
        }

        /// <summary>Matches the name, and for BHP signs also the description text.</summary>
        private static bool Matches(LibraryItem item, string phrase)
        {
            // Case-insensitive substring match, e.g. the phrase "lamp" matches an item named
            // "StreetLamp2".
            if (item.Name.IndexOf(phrase, StringComparison.OrdinalIgnoreCase) >= 0) return true;
            // Only BHP signs have entries in the description database, so other kinds match by
            // name alone.
            if (item.Kind == LibraryItemKind.BhpSign
                && DescriptionDatabase.Database.TryGetValue(item.Name, out string description)
                && description.IndexOf(phrase, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region Insertion

        private void B_Insert_Click(object sender, EventArgs e)
        {
            if (selectedItem == null)
            {
                MessageBox.Show(texts.get("IDS_NoChoice"));
                return;
            }

            Document document = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // With no drawing open there is nothing to insert into, and the dialog stays shown.
            if (document == null) return;

            SaveSessionSettings();
            // The window is hidden before the insertion runs and is not shown again by this
            // method.
            Hide();

            // The item is captured before the insertion so the recent list gets exactly what was
            // inserted.
            LibraryItem item = selectedItem;
            // Modifying the drawing from a modeless window requires the document lock for the
            // whole insertion.
            using (document.LockDocument())
            {
                switch (item.Kind)
                {
                    case LibraryItemKind.BhpSign:
                        InsertBlock.Insert(item.DwgPath, item.Name, CB_Type.Text, CB_Backlit.Text,
                            Check_ReferenceLine.Checked, Check_Attributes.Checked, texts);
                        break;
                    case LibraryItemKind.CustomDwg:
                        // The new-name box is trimmed; an empty name is passed on as is.
                        InsertBlock.InsertCustom(item.DwgPath, item.Name, TB_NewName.Text.Trim(),
                            (double)NUD_Scale.Value, texts);
                        break;
                    case LibraryItemKind.DrawingBlock:
                        InsertBlock.InsertExisting(item.Name, (double)NUD_Scale.Value, texts);
                        break;
                }
            }
            // Recorded after the insertion returns, whatever its outcome.
            LibraryStore.AddRecent(item);
        }

        private void B_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Copies the current options into the shared settings so the next dialog starts with them.
        /// </summary>
        private void SaveSessionSettings()
        {
            Library_settings.selectedType = CB_Type.SelectedIndex;
            Library_settings.selectedBacklit = CB_Backlit.SelectedIndex;
            Library_settings.choiceRef = Check_ReferenceLine.Checked;
            Library_settings.drawAttributes = Check_Attributes.Checked;
            Library_settings.customScale = (double)NUD_Scale.Value;
        }

        #endregion

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Settings are also saved on close, not only on insertion.
            base.OnFormClosing(e);
            SaveSessionSettings();

            // Releases the preview bitmap, which would otherwise stay held until the form is
            // disposed.
            System.Drawing.Image old = selectedSign_Image.Image;
            selectedSign_Image.Image = null;
            if (old != null) old.Dispose();
        }

        private void B_AddCatalog_Click(object sender, EventArgs e)
        {
            using (AddCatalog_dlg dlg = new AddCatalog_dlg(texts))
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                // Catalog paths are compared case-insensitively, so the same folder in different
                // letter case is rejected.
                if (LibraryStore.Catalogs.Any(c => string.Equals(c.Path, dlg.SelectedPath, StringComparison.OrdinalIgnoreCase)))
                {
                    MessageBox.Show(texts.get("IDS_Library_CatalogExists"));
                    return;
                }

                LibraryStore.Catalogs.Add(new UserCatalog { Path = dlg.SelectedPath, UsePngPreviews = dlg.UsePngPreviews });
                // The catalog list is saved before the tree is rebuilt, so the new node comes from
                // the stored list.
                LibraryStore.Save();

                BuildTree();
                SelectUserCatalogNode(dlg.SelectedPath);
            }
        }

        private void B_RemoveCatalog_Click(object sender, EventArgs e)
        {
            // Folder nodes carry their catalog too, so removal works from a subfolder as well as
            // from the catalog node.
            UserCatalog catalog = (Files_treeView.SelectedNode?.Tag as NodeInfo)?.Catalog;
            if (catalog == null) return;

            DialogResult result = MessageBox.Show(texts.get("IDS_Library_RemoveCatalog_Confirm"),
                texts.get("IDS_Library_RemoveCatalog"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result != DialogResult.Yes) return;

            LibraryStore.Catalogs.Remove(catalog);
            LibraryStore.Save();
            BuildTree();

            // the removed node is gone: fall back to the user libraries root
            Files_treeView.SelectedNode = Files_treeView.Nodes[Files_treeView.Nodes.Count - 1];
        }

        private void B_Favorite_Click(object sender, EventArgs e)
        {
            // Blocks of the active drawing have no file to remember, so they cannot be favourites.
            if (selectedItem == null || selectedItem.Kind == LibraryItemKind.DrawingBlock) return;

            LibraryStore.ToggleFavorite(selectedItem);
            UpdateFavoriteButton();

            // refresh the Favourites node if it is currently shown
            if (currentNode != null && currentNode.Kind == NodeKind.Favorites)
            {
                // Re-lists the Favourites node so a removed favourite disappears at once; the
                // selection is cleared with it.
                currentItems = ListItems(currentNode);
                Signs_grid.SetItems(currentItems);
                ClearSelectedItem();
            }
        }

        /// <summary>Selects the tree node of the catalog at the given path (root of its tree).</summary>
        private void SelectUserCatalogNode(string path)
        {
            // Only direct children of the user root are compared, i.e. catalog roots, not their
            // subfolders; with no match the user root itself is selected.
            TreeNode userRoot = Files_treeView.Nodes[Files_treeView.Nodes.Count - 1];
            foreach (TreeNode node in userRoot.Nodes)
            {
                if (node.Tag is NodeInfo info && string.Equals(info.Path, path, StringComparison.OrdinalIgnoreCase))
                {
                    Files_treeView.SelectedNode = node;
                    return;
                }
            }
            Files_treeView.SelectedNode = userRoot;
        }

        private void UpdateSideButtons()
        {
            NodeKind? kind = currentNode?.Kind;
            // Removal is offered only for nodes tied to one catalog; a null currentNode gives a
            // null kind and disables it.
            B_RemoveCatalog.Enabled = kind == NodeKind.UserCatalog || kind == NodeKind.UserFolder;
            UpdateFavoriteButton();
        }

        private void UpdateFavoriteButton()
        {
            bool enabled = selectedItem != null && selectedItem.Kind != LibraryItemKind.DrawingBlock;
            B_Favorite.Enabled = enabled;
            // The caption tells whether pressing the button will add or remove the current item.
            B_Favorite.Text = enabled && LibraryStore.IsFavorite(selectedItem)
                ? texts.get("IDS_Library_RemoveFavorite")
                : texts.get("IDS_Library_AddFavorite");
        }

        private string GetSignDescription(string name)
        {
            // Returns null when the name has no description.
            DescriptionDatabase.Database.TryGetValue(name, out string description);
            return description;
        }

        private string TooltipFor(LibraryItem item)
        {
            // Non-BHP items, and BHP signs without a description, get null.
            if (item.Kind == LibraryItemKind.BhpSign && DescriptionDatabase.Database.TryGetValue(item.Name, out string description))
            {
                return description;
            }
            return null;
        }

        /// <summary>
        /// Routes the mouse wheel to the thumbnail grid when the pointer is over it
        /// but the grid does not have the focus.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            // Only the mouse-wheel message is handled; everything else passes through unchanged.
            if (m.Msg != 0x020A) return false;
            // When the grid already has focus it receives the wheel itself, so the message is not
            // handled twice.
            if (!Visible || Signs_grid.Focused) return false;

            var screen = Cursor.Position;
            Point client = Signs_grid.PointToClient(screen);
            if (!Signs_grid.ClientRectangle.Contains(client)) return false;

            // The wheel delta is the signed high word of wParam, e.g. a high word of 0xFF88 gives
            // -120 and 0x0078 gives 120.
            int delta = unchecked((short)((m.WParam.ToInt64() >> 16) & 0xFFFF));
            Signs_grid.HandleWheel(delta);
            // Returning true consumes the message so the control under focus does not scroll as
            // well.
            return true;
        }

        /// <summary>
        /// Replaces the designer's fixed captions with texts from the provider.
        /// </summary>
        private void getLPs()
        {
            Text = texts.get("IDS_Library_Title");

            L_Search.Text = texts.get("IDS_Library_Labels_Search");
            L_SignName.Text = texts.get("IDS_Library_Labels_SignName") + ": ";
            GB_Attributes.Text = texts.get("IDS_Library_Labels_Attributes");
            label1.Text = texts.get("IDS_Library_Labels_Type") + ":";
            label2.Text = texts.get("IDS_Library_Labels_Illumination");
            Check_ReferenceLine.Text = texts.get("IDS_Library_Labels_ReferenceLine");
            Check_Attributes.Text = texts.get("IDS_Library_Labels_CAttributes");
            B_Insert.Text = texts.get("IDS_Insert");
            B_Close.Text = texts.get("IDS_Close");
            GB_Description.Text = texts.get("IDS_Library_Labels_Description");
            Label_Description.Text = texts.get("IDS_Library_Labels_LDescription");
            GB_Custom.Text = texts.get("IDS_Library_Labels_Parameters");
            L_Scale.Text = texts.get("IDS_Library_Labels_Scale") + ":";
            L_NewName.Text = texts.get("IDS_Library_Labels_NewName") + ":";
            B_AddCatalog.Text = texts.get("IDS_Library_AddCatalog");
            B_RemoveCatalog.Text = texts.get("IDS_Library_RemoveCatalog");
            B_Favorite.Text = texts.get("IDS_Library_AddFavorite");
        }
    }
}
