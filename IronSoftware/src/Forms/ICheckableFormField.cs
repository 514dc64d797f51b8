using System;

namespace IronSoftware.Forms
{
    /// <summary>
    /// Base class for a PDF checkbox and radio button PDF form field component, which has set of interactable checkable items/stats.
    /// simple text and not-selectable list.
    /// </summary>
    public interface ICheckableFormField: IFormField, IFormFieldAnnotationObject
    {
        /// <summary>
        /// Gets or sets the selected index of the checkable item, index is 0-based.
        /// </summary>
        int SelectedIndex { get; set; }

        /// <summary>
        /// Clear checkable item selection, i.e. unchecked all items.
        /// </summary>
        void Clear();

        /// <summary>
        /// Select an checkable item based on the index specified, and return the checked value of this current checkable item.
        /// If index out of range of current checkable item list, no taken action.
        /// If index = -1, the checked value is "" (empty string).
        /// </summary>
        /// <param name="index">Index of current checkable item, 0-based - default = -1.</param>
        /// <returns>Supported form field interface.</returns>
        string Select(int index = -1);
    }
}
