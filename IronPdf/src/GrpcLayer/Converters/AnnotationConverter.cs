/*
 * Maps annotations between library objects and Dalranor protobuf messages. Text annotations
 * convert in both directions, while a list of PdfAnnotation converts only into a collection
 * message. Null strings are sent as empty strings, because protobuf string fields cannot hold
 * null.
 */
using System.Collections.Generic;
using Dalranor;
using IronPdf.Annotations;
using IronSoftware;

namespace IronPdf.GrpcLayer.Converters
{
    public static class AnnotationConverter
    {
        /// <summary>
        /// The message has no document id, so the caller supplies one to tie the annotation to its
        /// document.
        /// </summary>
        public static IAnnotation FromProto(PdfiumTextAnnotationP annotation, IDocumentId documentId)
        {
            return new TextAnnotation(annotation.PageIndex, annotation.X, annotation.Y, annotation.Width, annotation.Height)
            {
                AnnotationIndex = annotation.AnnotationIndex,
                DocumentId = documentId,
                Title = annotation.Title,
                Contents = annotation.Contents
            };
        }

        public static PdfiumTextAnnotationP ToProto(IAnnotation annotation)
        {
            return new PdfiumTextAnnotationP
            {
                PageIndex = annotation.PageIndex,
                AnnotationIndex = annotation.AnnotationIndex,
                Title = annotation.Title ?? "",
                Contents = annotation.Contents ?? "",
                X = annotation.X,
                Y = annotation.Y,
                Width = annotation.Width,
                Height = annotation.Height
            };
        }

        /// <summary>
        /// Each annotation with the text its type carries: a link's destination, a free text's
        /// appearance, a text annotation's state.
        /// </summary>
        public static PdfiumAnnotationCollectionP ToProto(List<PdfAnnotation> annotations)
        {
            var result = new PdfiumAnnotationCollectionP();
            foreach (var annotation in annotations)
            {
                result.Annotations.Add(new PdfiumAnnotationP
                {
                    Type = (int)annotation.Type,
                    X = annotation.X,
                    Y = annotation.Y,
                    Width = annotation.Width,
                    Height = annotation.Height,
                    Contents = annotation.Contents ?? "",
                    Name = annotation.Name ?? "",
                    Dest = (annotation as PdfLinkAnnotation)?.Dest ?? "",
                    Appearance = (annotation as PdfFreeTextAnnotation)?.Appearance ?? "",
                    State = (annotation as PdfTextAnnotation)?.State ?? ""
                });
            }
            return result;
        }
    }
}
