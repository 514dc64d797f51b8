using IronSoftware.Pdfium;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace IronSoftware.Forms
{
    /// <summary>
    /// Interface describes form elements - could be checkbox, label etc.
    /// </summary>
    public interface IFormFieldCollection : IList<IFormField>
    {

        /// <summary>
        /// This will search the pdf document for a field with a given fully qualified name. 
        /// If a form is not found, we will return NULL, and you can inspect the IList Count 
        /// property to determine how many forms were found, if any.
        /// </summary>
        /// <param name="Name">The name of the field to search for.</param>
        /// <returns>the form field element with the name specified</returns>
        IFormField FindFormField(string Name);



        /// <summary>
        /// This will search the pdf document for a field with a given fully qualified name. 
        /// If a form is not found, we will return NULL, and you can inspect the IList Count 
        /// property to determine how many forms were found, if any.
        /// </summary>
        /// <param name="Name">The name of the field to search for.</param>
        /// <returns>The form field element with the name specified.</returns>
        /// <remarks></remarks>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Bindable(false)]
        [Browsable(false)]
        [Obsolete("Please use FindFormField(). " + "Alternatively, you may use LINQ in order to locate a form.")]
        IFormField GetField(string Name);

        /// <summary>
        /// This will search the pdf document for a field with a given fully qualified name and rename that field to a new name. 
        /// </summary>
        /// <param name="OldName">The name of the field to search for.</param>
        /// <param name="NewName">The new nname of the field.</param>
        /// <returns>The form field element with the name specified.</returns>
        [Obsolete("Please use the newer Form API in combination with LINQ to locate a form.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Bindable(false)]
        [Browsable(false)]
        IFormField RenameField(string OldName, string NewName);
    }
}
