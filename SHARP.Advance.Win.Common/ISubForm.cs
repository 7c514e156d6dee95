/*
 * Contract with one member, SaveData, which returns a bool.
 */
namespace SHARP.Advance.Win.Common {
    public interface ISubForm {
        bool SaveData();
    }
}
