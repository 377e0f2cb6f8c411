/*
 * Carries a single product model number as text.
 */
namespace AlibabaApp.Model
{
    public class ProductModel
    {
        public string ModelNumber { get; set; }
    }
}
