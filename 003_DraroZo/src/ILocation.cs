/*
 * Contract whose single method yields a Coordinates value asynchronously through a Task.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace DraroZo
{
    public interface ILocation
    {
        Task<Coordinates> MyLocation();
    }
}
