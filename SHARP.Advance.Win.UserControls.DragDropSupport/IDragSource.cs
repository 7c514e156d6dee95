/*
 * Describes a cloneable drag item with source and conversion flags, an id and its payload.
 */
using System;

namespace SHARP.Advance.Win.UserControls.DragDropSupport {
    public interface IDragSource : ICloneable {
        bool IsSource { get; }
        bool IsConvert { get; set; }
        string Id { get; set; }
        object Data { get; set; }
    }
}
