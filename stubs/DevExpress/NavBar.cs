// Stand-in for DevExpress XtraNavBar (navigation bar of groups and item links), own code written from its callers over a System.Windows.Forms panel of LinkLabels.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
	public enum NavBarImage { Default, Large }
	public enum NavBarGroupStyle { Default, LargeIconsList }

	public class NavBarItemLink
	{
		public NavBarItemLink(NavBarItem item) { Item = item; }
		public NavBarItem Item { get; }
	}

	public class NavBarLinkEventArgs : EventArgs
	{
		public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
		public NavBarItemLink Link { get; }
	}
	public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

	public class NavBarItem : Component
	{
		internal readonly List<LinkLabel> Labels = new List<LinkLabel>();
		bool visible = true;
		public string Caption { get; set; }
		public string Name { get; set; }
		public Image LargeImage { get; set; }
		public bool Visible { get => visible; set { visible = value; foreach (var l in Labels) l.Visible = value; } }
		public event NavBarLinkEventHandler LinkClicked;
		internal void OnClick(NavBarItemLink link) => LinkClicked?.Invoke(this, new NavBarLinkEventArgs(link));
	}

	public class NavBarGroup : Component
	{
		public string Caption { get; set; }
		public string Name { get; set; }
		public bool Expanded { get; set; }
		public NavBarImage GroupCaptionUseImage { get; set; }
		public NavBarGroupStyle GroupStyle { get; set; }
		public List<NavBarItemLink> ItemLinks { get; } = new List<NavBarItemLink>();
	}

	public class NavPaneOptions { public int ExpandedWidth { get; set; } }

	public class NavBarControl : FlowLayoutPanel, ISupportInitialize
	{
		public NavBarControl() { FlowDirection = FlowDirection.TopDown; WrapContents = false; AutoScroll = true; }
		public NavBarGroup ActiveGroup { get; set; }
		public List<NavBarGroup> Groups { get; } = new List<NavBarGroup>();
		public List<NavBarItem> Items { get; } = new List<NavBarItem>();
		public NavPaneOptions OptionsNavPane { get; } = new NavPaneOptions();
		public void BeginInit() { }

		// Lays out each group as a caption followed by one link per item.
		public void EndInit()
		{
			Controls.Clear();
			foreach (var g in Groups)
			{
				Controls.Add(new Label { Text = g.Caption, Font = new Font(Font, FontStyle.Bold), AutoSize = true });
				foreach (var l in g.ItemLinks)
				{
					var link = new LinkLabel { Text = l.Item.Caption, AutoSize = true, Margin = new Padding(12, 4, 3, 4), Visible = l.Item.Visible };
					link.LinkClicked += (s, e) => l.Item.OnClick(l);
					l.Item.Labels.Add(link);
					Controls.Add(link);
				}
			}
		}
	}
}
