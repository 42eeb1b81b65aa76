/*
 * One shared instance, created eagerly, that supplies the tooltip text for a duplicate schedule
 * name.
 */
namespace GeneralLib.SchedulerUtil
{
    public class ImageInfoEx
    {
        private static readonly ImageInfoEx instance = new ImageInfoEx();

        public static ImageInfoEx GetInstance()
        {
            return instance;
        }

        public string ErrorTip
        {
            get { return "A schedule with this name already exists."; }
        }
    }
}
