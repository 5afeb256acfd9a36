/*
 * Contract for showing an EntryPopup; the popup's constructor calls it right after initialising
 * itself.
 */
namespace DraroZo
{
    public interface IEntryPopupLoader
    {
        void ShowPopup(EntryPopup reference);
    }
}
