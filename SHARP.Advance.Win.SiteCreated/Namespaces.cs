// The namespaces B0101Form.cs names in its usings; no type of theirs is used.
namespace SHARP.Advance.Win.Common.Parameter
{
}

namespace SHARP.Advance.Win.SiteCreated.Common
{
}
