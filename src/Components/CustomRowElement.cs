/*
 * Grid data row that sizes its own height to fit its tallest visible cell, writes that height to
 * the row's data and widens the grid's vertical scroll range by the change.
 */
namespace ManagementToolbox.Components
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using Telerik.WinControls;
	using Telerik.WinControls.Primitives;
	using Telerik.WinControls.UI;

	public class CustomRowElement : GridDataRowElement
	{
		public CustomRowElement()
		{
		}

		/// <summary>
		/// Reports the base row type so themes style this row like a standard data row.
		/// </summary>
		protected override Type ThemeEffectiveType => typeof(GridDataRowElement);

		protected override SizeF MeasureOverride(SizeF availableSize)
		{
			var sizeForRowHeight = base.MeasureOverride(availableSize);
			var provider = new CellElementProvider(base.TableElement);
			var maxCellSize = SizeF.Empty;

			foreach (GridViewColumn column in this.ViewTemplate.Columns)
			{
				if (this.ValidateColumn(column))
				{
					// Cells are measured at their column width with unbounded height; with no
					// visible columns the height stays 0.
					GridDataCellElement cell = provider.GetElement(column, this) as GridDataCellElement;
					if (cell == null)
					{
						continue;
					}

					this.Children.Add(cell);
					if (cell != null)
					{
						cell.Measure(new SizeF(column.Width, float.PositiveInfinity));
						if (maxCellSize.Height < cell.DesiredSize.Height)
						{
							maxCellSize.Height = cell.DesiredSize.Height;
						}
					}

					// Each cell is attached only while it is measured, then detached and removed,
					// so the row keeps no extra children.
					cell.Detach();
					this.Children.Remove(cell);
				}
			}

			SizeF rowSize = this.TableElement.RowScroller.ElementProvider.GetElementSize(this.RowInfo);
			// A height of -1 means no height was set, so the provider's current size serves as the
			// old height.
			int oldRowHeight = this.RowInfo.Height == -1 ? (int)rowSize.Height : this.RowInfo.Height;

			this.RowInfo.SuspendPropertyNotifications();
			this.RowInfo.Height = (int)maxCellSize.Height;
			this.RowInfo.ResumePropertyNotifications();

			if (!this.RowInfo.IsPinned)
			{
				// Example: old height 25 and tallest cell 60 give 35, so the scrollbar maximum
				// grows by 35; pinned rows skip this.
				int updteRange = this.RowInfo.Height - oldRowHeight;
				this.TableElement.RowScroller.UpdateScrollRange((this.TableElement.RowScroller.Scrollbar.Maximum + updteRange), false);
			}

			sizeForRowHeight.Height = (int)this.RowInfo.Height;
			return sizeForRowHeight;
		}

		private bool ValidateColumn(GridViewColumn c)
		{
			return c.IsVisible;
		}
	}
}
