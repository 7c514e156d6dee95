/*
 * Bundles fifteen values (eight strings, six integers and one object), which the constructor
 * copies in parameter order into same-named public fields with no validation.
 */
namespace AxTeldaDex
{
    public class _IBrilevexWeCtlEvents_OnEditImageEvent
    {
        public string idstr;
        public string alt;
        public string src;
        public string name;
        public string lowSrc;
        public int width;
        public int height;
        public string href;
        public string hRefTarget;
        public string hRefName;
        public int align;
        public int border;
        public int hspace;
        public int vspace;
        public object finished;

        /// <summary>
        /// Callers must keep this positional order exactly; swapping two of the ints or two of the
        /// strings still compiles but stores the values in the wrong fields.
        /// </summary>
        public _IBrilevexWeCtlEvents_OnEditImageEvent(string idstr, string alt, string src, string name, string lowSrc, int width, int height, string href, string hRefTarget, string hRefName, int align, int border, int hspace, int vspace, object finished)
        {
            this.idstr = idstr;
            this.alt = alt;
            this.src = src;
            this.name = name;
            this.lowSrc = lowSrc;
            this.width = width;
            this.height = height;
            this.href = href;
            this.hRefTarget = hRefTarget;
            this.hRefName = hRefName;
            this.align = align;
            this.border = border;
            this.hspace = hspace;
            this.vspace = vspace;
            this.finished = finished;
        }
    }
}
