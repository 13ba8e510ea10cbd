using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ManagementToolbox.Extensions
{
    /// <summary>
    /// Swaps a checked dropdown's token list for a single "N items" tag when the tokens stop
    /// fitting.
    /// </summary>
    public static class RadMultiSelectControlExtension
    {
        /// <summary>
        /// Displays a tag with text defined in tagText parameter on top of CheckedDropDownList control.
        /// </summary>
        /// <param name="control">RadCheckedDropDownList control used for multiple selection</param>
        /// <param name="tagText">Tag text suffix. Format: # tagText. Ex. objects selected</param>
        /// <param name="defaultText">Default text to be assigned when no items are selected</param>
        public static void AddMultipleSelectionElement(this RadCheckedDropDownList control, string tagText, string defaultText)
        {
            // AdjustControlText finds this element as Children[1] of the editable area and reads
            // the suffix back from Tag.
            LightVisualElement lightVisual = new LightVisualElement();
            lightVisual.TextAlignment = ContentAlignment.MiddleLeft;
            lightVisual.Tag = tagText;
            lightVisual.DrawText = false;
            lightVisual.DrawFill = false;
            lightVisual.BackColor = Color.White;
            lightVisual.NumberOfColors = 1;
            lightVisual.AutoSize = false;
            // Same 165x18 size that FormatTextBlock gives tokens, so the tag covers the token
            // area.
            var size = new Size(165, 18);
            var padding = new System.Windows.Forms.Padding(2);
            lightVisual.Location = new Point(-2, 0);
            lightVisual.Size = size;
            lightVisual.DefaultSize = size;
            lightVisual.MaxSize = size;
            lightVisual.Padding = padding;
            // Must be added before AdjustControlText runs, since that method looks this element up
            // by index.
            control.CheckedDropDownListElement.AutoCompleteEditableAreaElement.Children.Add(lightVisual);
            //* At the beginning autocomplete element will not contain a default lightVisual instance - no checked items are available.
            AdjustControlText(control, defaultText);
            //* Fix the visualisation of the textbox overlay once the checkbox gets checked again
            FixAutoCompleteTextBoxLocation(control);
        }

        /// <summary>
        /// Sets the text that is displayed into textbox overlay based on checked items and their length. It will display the tag over the combobox elements once the checked items no longer fit.
        /// </summary>
        /// <param name="control">RadCheckedDropDownList to adjust</param>
        /// <param name="defaultText">Default text to be assigned when there are no items selected</param>
        public static void AdjustControlText(this RadCheckedDropDownList control, string defaultText)
        {
            try
            {
                var checkedItems = control.CheckedItems.Count();
                //* If nothing is selected display default text.
                if (checkedItems == 0)
                {
                    // No return here: with zero items textIsOkToDisplay stays true, so the tag is
                    // hidden and the text box shows the default text.
                    control.Text = defaultText;
                }
                //* Flag to check if measured text is bigger than individual checked items length
                var textIsOkToDisplay = true;
                // One checked item is always shown as text; only two or more are measured.
                // Example: width 200 with 4 items gives a limit of 200 - 20 = 180 px.
                if (checkedItems > 1)
                {
                    //* Measure the actual text ellements so we do not overflow
                    var measuredSize = TextRenderer.MeasureText(string.Join("; ", control.CheckedItems.Select(c => c.Text)), control.Font);
                    // Adjust for five additional charactets -  "; " separators.
                    var offsetSelected = control.Width - (checkedItems * 5);
                    textIsOkToDisplay = measuredSize.Width < offsetSelected;
                }
                if (textIsOkToDisplay)
                {
                    //* If the text fits, set the textbox to visible and make the lightvisual invisible
                    control.CheckedDropDownListElement.AutoCompleteEditableAreaElement.AutoCompleteTextBox.ViewElement.Visibility = ElementVisibility.Visible;
                    // A child that is not a LightVisualElement gives null and is left alone; fewer
                    // than two children throws into the catch below.
                    var item = control.CheckedDropDownListElement.AutoCompleteEditableAreaElement.Children[1] as LightVisualElement;
                    if (item != null)
                    {
                        item.DrawFill = false;
                        item.DrawText = false;
                        item.Visibility = ElementVisibility.Collapsed;
                    }
                }
                else
                {
                    //* If the checked items do not fit inside of the textbox, set the viewelement to invisible and show the tag
                    control.CheckedDropDownListElement.AutoCompleteEditableAreaElement.AutoCompleteTextBox.ViewElement.Visibility = ElementVisibility.Collapsed;
                    var item = control.CheckedDropDownListElement.AutoCompleteEditableAreaElement.Children[1] as LightVisualElement;
                    if (item != null)
                    {
                        var lightvisualtagstring = item.Tag.ToString();
                        // A "{0}" in the suffix takes the plural "s". Example: "object{0}
                        // selected" with 3 items shows "3 objects selected".
                        if (lightvisualtagstring.Contains("{"))
                        {
                            lightvisualtagstring = string.Format(lightvisualtagstring, checkedItems == 1 ? "" : "s");
                        }
                        item.Text = $"{checkedItems} {lightvisualtagstring}";
                        item.DrawText = true;
                        item.DrawFill = true;
                        item.Visibility = ElementVisibility.Visible;
                    }
                }
                // Runs after every change so the text box overlay is put back at (-2, 0) each
                // time.
                FixAutoCompleteTextBoxLocation(control);
            }
            catch (Exception ex)
            {
                // Errors are only logged, so a failure leaves the previous text or tag on screen.
                Console.WriteLine(ex);
            }
        }

        public static void FormatTextBlock(this TokenizedTextBlockElement token)
        {
            //* Fix the visual element sizes for tokenized text block.
            token.DrawFill = false;
            token.DrawBorder = false;
            token.AutoSize = false;
            var size = new Size(165, 18);
            token.Size = size;
            token.DefaultSize = size;
            token.MaxSize = size;
        }

        /// <summary>
        /// This function will fix the issue with placeholder element not being visible once checkbox is selected again.
        /// </summary>
        /// <param name="control">RadCheckedDropDownList to adjust</param>
        static void FixAutoCompleteTextBoxLocation(RadCheckedDropDownList control)
        {
            try
            {
                // Matches the tag element's location so both overlays sit on the same spot.
                control.CheckedDropDownListElement.AutoCompleteEditableAreaElement.AutoCompleteTextBox.ViewElement.Location = new Point(-2, 0);
                if (control.CheckedDropDownListElement.AutoCompleteEditableAreaElement.AutoCompleteTextBox.ViewElement.Children[0].Children.Count > 1)
                {
                    control.CheckedDropDownListElement.AutoCompleteEditableAreaElement.AutoCompleteTextBox.ViewElement.Children[0].Children[1].Visibility = ElementVisibility.Hidden;
                }
            }
            catch (Exception)
            {
                //* No action
            }
        }
    }
}
