// The start's way to use the plug-in's windows from the command line, as a user's mouse and
// keyboard would: the target is a control, menu item or list of the open dialog, else of any
// open window (the palettes), found by its name or its text. Plain stand-in of a host.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CadStubs;

namespace CadHost
{
    public static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// click T | dclick T | rclick T [node] | type [T=]text | select T item | key T key | leave T;
        /// false for any other command.
        /// </summary>
        public static bool Act(string cmd, string arg)
        {
            if (!new[] { "click", "dclick", "rclick", "type", "select", "key", "leave" }.Contains(cmd))
            {
                return false;
            }
            string[] w = arg.Split(new[] { ' ' }, 2);
            string rest = w.Length > 1 ? w[1] : "";
            if (cmd == "type")
            {
                string[] nv = arg.Split(new[] { '=' }, 2);
                Type(nv.Length == 2 ? Find(nv[0]) : FirstTextBox(), nv.Length == 2 ? nv[1] : arg);
                return true;
            }
            object t = Find(w[0]);
            if (t == null)
            {
                CommandLine.Write("Nothing named " + w[0] + " is open");
                return true;
            }
            Control c = t is ToolStripControlHost ? ((ToolStripControlHost)t).Control : t as Control;
            if ((cmd == "click" || cmd == "select") && Refused(t, w[0]))
            {
                return true;
            }
            switch (cmd)
            {
                case "click":
                    Click(t);
                    break;
                case "dclick":
                    Raise(c, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0));
                    Raise(c, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0));
                    break;
                case "rclick":
                    Rclick(c, rest);
                    break;
                case "select":
                    Select(t, w[0], rest);
                    break;
                case "key":
                    Raise(c, "OnKeyDown", new KeyEventArgs((Keys)Enum.Parse(typeof(Keys), rest, true)));
                    break;
                case "leave":
                    // A refused value keeps the focus in the box, as the user would see.
                    CancelEventArgs v = new CancelEventArgs();
                    Raise(c, "OnValidating", v);
                    if (v.Cancel)
                    {
                        CommandLine.Write(w[0] + " keeps the focus: its value is refused");
                    }
                    break;
            }
            return true;
        }

        /// <summary>Lists the open windows, and the tabs of each (the palettes of a palette set).</summary>
        public static void Windows()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                string tabs = string.Join(", ", All(f).OfType<TabControl>().SelectMany(t => t.TabPages.Cast<TabPage>()).Select(p => p.Text));
                CommandLine.Write("Window \"" + f.Text + "\" " + (f.Visible ? "shown" : "hidden") + (tabs != "" ? ": " + tabs : ""));
                // What an open dialog says: its labels, or the text of a message box (Mono draws that itself).
                FieldInfo message = f.GetType().GetField("msgbox_text", Any);
                foreach (string text in !f.Modal ? new string[0] : All(f).OfType<Label>().Select(l => l.Text).Concat(message != null ? new[] { (string)message.GetValue(f) } : new string[0]))
                {
                    CommandLine.Write("  " + text);
                }
            }
        }

        /// <summary>True, and says so, for a target that is disabled or not shown.</summary>
        static bool Refused(object t, string name)
        {
            ToolStripItem ti = t as ToolStripItem;
            Control c = t as Control;
            if (ti != null ? ti.Enabled && ti.Available : c == null || c.Enabled && c.Visible)
            {
                return false;
            }
            CommandLine.Write(name + " is disabled or not available");
            return true;
        }

        static void Click(object t)
        {
            if (t is ToolStripItem)
            {
                ((ToolStripItem)t).PerformClick();
                return;
            }
            Control c = (Control)t;
            Raise(c, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            if (c is CheckBox)
            {
                ((CheckBox)c).Checked = !((CheckBox)c).Checked;
            }
            else if (c is RadioButton)
            {
                ((RadioButton)c).Checked = true;
            }
            else if (c is Button)
            {
                ((Button)c).PerformClick();
            }
            else
            {
                Raise(c, "OnClick", EventArgs.Empty);
            }
        }

        static void Rclick(Control c, string node)
        {
            TreeView tv = c as TreeView;
            if (tv != null)
            {
                // As in Windows Forms, a right click does not select the node.
                TreeNode n = Nodes(tv.Nodes).First(x => x.Text == node);
                Raise(tv, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(n, MouseButtons.Right, 1, 1, 1));
                return;
            }
            Raise(c, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0));
        }

        /// <summary>
        /// Selects list items, a tree node, a combo item, or clicks an item of a drop-down menu; an
        /// item that is not there is refused, and nothing changes.
        /// </summary>
        static void Select(object t, string name, string item)
        {
            IEnumerable<string> texts = t is ListView ? ((ListView)t).Items.Cast<ListViewItem>().Select(i => i.Text)
                : t is TreeView ? Nodes(((TreeView)t).Nodes).Select(n => n.Text)
                : t is ComboBox ? ((ComboBox)t).Items.Cast<object>().Select(i => i.ToString())
                : t is ToolStripComboBox ? ((ToolStripComboBox)t).Items.Cast<object>().Select(i => i.ToString())
                : t is ToolStripDropDownItem ? ((ToolStripDropDownItem)t).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text)
                : null;
            if (texts != null && (t is ListView ? item.Split('|') : new[] { item }).Except(texts).Any())
            {
                CommandLine.Write(name + " has no item " + item);
                return;
            }
            if (t is ListView)
            {
                // Several items of a list are given as a|b|c.
                foreach (ListViewItem i in ((ListView)t).Items)
                {
                    i.Selected = item.Split('|').Contains(i.Text);
                }
            }
            else if (t is TreeView)
            {
                ((TreeView)t).SelectedNode = Nodes(((TreeView)t).Nodes).First(x => x.Text == item);
            }
            else if (t is ComboBox)
            {
                ((ComboBox)t).SelectedIndex = ((ComboBox)t).Items.IndexOf(item);
            }
            else if (t is ToolStripComboBox)
            {
                ((ToolStripComboBox)t).SelectedIndex = ((ToolStripComboBox)t).Items.IndexOf(item);
            }
            else if (t is ToolStripDropDownItem)
            {
                ToolStripItem i = ((ToolStripDropDownItem)t).DropDownItems.Cast<ToolStripItem>().First(x => x.Text == item);
                if (!Refused(i, item))
                {
                    i.PerformClick();
                }
            }
        }

        static void Type(object box, string text)
        {
            if (box == null)
            {
                CommandLine.Write("No text box is open");
            }
            else if (box is ToolStripItem)
            {
                ((ToolStripItem)box).Text = text;
            }
            else
            {
                ((Control)box).Text = text;
            }
        }

        static void Raise(Control c, string method, EventArgs e)
        {
            MethodInfo m = c.GetType().GetMethods(Any).First(x => x.Name == method && x.GetParameters().Length == 1
                && x.GetParameters()[0].ParameterType.IsInstanceOfType(e));
            m.Invoke(c, new object[] { e });
        }

        /// <summary>The open dialog, or every open window, the newest first.</summary>
        static IEnumerable<Form> Roots()
        {
            List<Form> open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).Reverse().ToList();
            Form modal = open.FirstOrDefault(f => f.Modal);
            return modal != null ? new[] { modal } : (IEnumerable<Form>)open;
        }

        static object FirstTextBox()
        {
            Form f = Roots().FirstOrDefault();
            List<Control> boxes = f == null ? new List<Control>() : All(f).Where(x => x is TextBoxBase || x is ComboBox || x is UpDownBase).ToList();
            return boxes.FirstOrDefault(x => x.Focused) ?? boxes.OrderBy(x => x.TabIndex).FirstOrDefault();
        }

        /// <summary>A control or component by its name (the designer's field name), else a button or menu item by its text.</summary>
        static object Find(string key)
        {
            foreach (Form f in Roots())
            {
                foreach (Control c in new[] { f }.Concat(All(f)))
                {
                    if (Same(c.Name, key))
                    {
                        return c;
                    }
                    FieldInfo fi = c.GetType().GetField(key, Any);
                    if (fi != null && fi.GetValue(c) is Component)
                    {
                        return fi.GetValue(c);
                    }
                }
                foreach (Control c in All(f))
                {
                    if (c is ButtonBase && Same(c.Text.Replace("&", ""), key))
                    {
                        return c;
                    }
                    ToolStripItem item = c is ToolStrip ? Items(((ToolStrip)c).Items).FirstOrDefault(i => Same(i.Text, key)) : null;
                    if (item != null)
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x))
                {
                    yield return y;
                }
            }
        }

        static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripItem i in items)
            {
                yield return i;
                if (i is ToolStripDropDownItem)
                {
                    foreach (ToolStripItem j in Items(((ToolStripDropDownItem)i).DropDownItems))
                    {
                        yield return j;
                    }
                }
            }
        }

        static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (TreeNode m in Nodes(n.Nodes))
                {
                    yield return m;
                }
            }
        }
    }
}
