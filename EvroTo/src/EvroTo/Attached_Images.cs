/*
 * Wraps one image path string as an object with an image property.
 */
namespace EvroTo
{

    public class Attached_Images
    {
        public string image { get; set; }

        public Attached_Images(string image_path)
        {
            image = image_path;
        }
    }

}
