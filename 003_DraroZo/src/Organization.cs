/*
 * Organization model whose display text is nameCN, or name when nameCN is null.
 */
namespace DraroZo
{
    public class Organization : BaseModel
    {        
        public string name { get; set; }
        public string nameCN { get; set; }

        public override string ToString()
        {
            return nameCN == null ? name : nameCN;
        }
    }
}
