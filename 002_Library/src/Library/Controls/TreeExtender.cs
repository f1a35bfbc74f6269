/*
 * Extension methods on WinForms TreeView that flip checkbox states recursively and collect the
 * Name of every checked node, depth-first, with each parent before its children.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Library.Controls
{
    public static class TreeExtender
    {
        /// <summary>
        /// Flips every node in the tree, the roots included.
        /// </summary>
        public static void ReversChecked(this TreeView tree)
        {
            foreach (TreeNode node in tree.Nodes)
                ReversChecked(node);
        }
        /// <summary>
        /// Recursive reversing of the checked state of a node and all its children.
        /// </summary>
        /// <param name="node"></param>
        public static void ReversChecked(TreeNode node)
        {
            if (node == null)
                return;
            node.Checked = !node.Checked;
            foreach (TreeNode actNode in node.Nodes)
            {
                ReversChecked(actNode);
            }
        }
        /// <summary>
        /// The given node keeps its own state; only its descendants are flipped.
        /// </summary>
        public static void ReversChildrenChecked(this TreeView tree, TreeNode node)
        {
            if (node == null)
                return;
            foreach (TreeNode actNode in node.Nodes)
            {
                ReversChecked(actNode);
            }
        }

        public static List<string> CheckedNames(this TreeView tree)
        {
            // Returns null for a tree without nodes, but an empty list when nodes exist and none
            // is checked.
            if (tree.GetNodeCount(true) == 0)
                return null;
            List<string> names = new List<string>();
            foreach (TreeNode n in tree.Nodes)
            {
                CheckedNames(tree,n, ref names);
            }
            return names;
        }
        public static void CheckedNames(this TreeView tree, TreeNodeCollection nodes, ref List<string> result)
        {
            foreach (TreeNode n in nodes)
            {
                CheckedNames(tree,n, ref result);
            }
        }
        /// <summary>
        /// Collects Name, not Text; for example, a checked parent A with a checked child B gives
        /// [A, B].
        /// </summary>
        public static void CheckedNames(this TreeView tree,TreeNode node, ref List<string> result)
        {
            if (node == null)
                return;
            if (node.Checked)
                result.Add(node.Name);
            if (node.Nodes == null)
                return;
            CheckedNames(tree,node.Nodes, ref result);
        }
    }
}
