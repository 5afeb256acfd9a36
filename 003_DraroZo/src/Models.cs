using Xamarin.Essentials;

namespace DraroZo
{
    public class ArmRequest
    {
        public int AccountID { get; set; }

        public string SessionID { get; set; }

        public int DBID { get; set; }

        public bool Arm { get; set; }
    }

    public class BaseModel
    {
        public int ID { get; set; }
        public string Name { get; set; }

        public override string ToString()
        {
            return (Name);
        }
    }

    /// <summary>
    /// Picker option whose double ID is the timeout value matched against the cache. ToString
    /// supplies the shown text.
    /// </summary>
    public class FloatModel
    {
        public double ID { get; set; }
        public string Name { get; set; }

        public override string ToString()
        {
            return (Name);
        }
    }
}
