/*
 * Delegate that passes an integer mode and a BaseModel setting to subscribers.
 */
namespace DraroZo
{
    public delegate void SettingChangedHandler(int Mode, BaseModel Setting);
}
