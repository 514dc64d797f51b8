namespace IronSoftware.Forms
{
    /// <summary>
    /// A form field of a document, as listed in its FormFieldCollection.
    /// </summary>
    public interface IFormField : IFormFieldObject
    {
    }
}
