/*
 * A TabControl that can show its pages one at a time outside the tab machinery: RebuildPages hides
 * it and moves each page's child controls into plain containers on a new surface at the same place
 * in the parent. SelectNextPage and SelectPreviousPage step visiblePageIndex, hiding one container
 * and showing its neighbour, and need RebuildPages to have run first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace App.Controls
{
	public class PagedTabControl : System.Windows.Forms.TabControl
	{
        private Control ContainerControl;
        private Control[] pagesContainers;
        private int visiblePageIndex;

        public int VisiblePageIndex
        {
            get
            {
                return visiblePageIndex;
            }
        }
		public PagedTabControl() : base()
		{
		    visiblePageIndex = 0;
		    base.ItemSize = new Size(10, 10);//оставляем по-минимуму, чтобы в рантайме можно было удалять вкладки
            //без артефактов отображения(оставшаяся пустая часть заголовка).
        }
        public void RebuildPages()
        {
            //перебиваем вкладки сами через наш контейнер, иначе получаем медлительность
            this.Visible = false;

            // The new surface takes the tab control's place in the same parent, so the moved
            // controls appear where the tabs were.
            ContainerControl = new Control();
            ContainerControl.Parent = this.Parent;
            ContainerControl.Location = this.Location;
            ContainerControl.Size = this.Size;
            ContainerControl.Visible = true;
            ContainerControl.TabStop = false;

            if (this.TabPages.Count <= 0)
                return;

            pagesContainers = new Control[this.TabPages.Count];
            for (int i = 0; i < this.TabPages.Count; i++)
            {
                TabPage page = this.TabPages[i];

                Control pageContainer = new Control();
                pagesContainers[i] = pageContainer;

                pageContainer.Size = page.Size;
                // Y is 0 because the containers sit on the surface with no tab header above them.
                pageContainer.Location = new Point(page.Location.X, 0);
                pageContainer.Visible = false;
                pageContainer.TabStop = false;

                if (page.Controls.Count > 0)
                {
                    // Controls are copied to an array first: a control has one parent, so adding
                    // one to pageContainer removes it from page.Controls and would shift indices
                    // in a direct loop.
                    Control[] internalControls = new Control[page.Controls.Count];
                    for (int j = 0; j < page.Controls.Count; j++)
                    {
                        internalControls[j] = page.Controls[j];
                    }
                    pageContainer.Controls.AddRange(internalControls);
                }
            }
            ContainerControl.Controls.AddRange(pagesContainers);

            // Only the first container starts visible, matching visiblePageIndex 0.
            ContainerControl.Controls[0].Visible = true;
        }
        public void SelectNextPage()
        {
            int nextIndex = visiblePageIndex + 1;
            // With 3 pages and index 2, nextIndex is 3, not below Length, so the last page stays
            // shown.
            if (nextIndex < pagesContainers.Length)
            {
                Control pageControl = pagesContainers[visiblePageIndex];
                pageControl.Visible = false;
                visiblePageIndex = visiblePageIndex + 1;
                pagesContainers[visiblePageIndex].Visible = true;
            }
        }
        public void SelectPreviousPage()
        {
            if (visiblePageIndex > 0)
            {
                Control oldControl = pagesContainers[this.visiblePageIndex];
                oldControl.Visible = false;
                visiblePageIndex = visiblePageIndex - 1;
                pagesContainers[visiblePageIndex].Visible = true;
            }
        }
	}
}
