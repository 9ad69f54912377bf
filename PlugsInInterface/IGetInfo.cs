/*
 * Contract for objects that report their info, version and name as strings.
 */
namespace PlugsInInterface
{
    public interface IGetInfo
    {
        string getInfo();

        /// <summary>
        /// 获取执行版本
        /// </summary>
        string getVersions();

        string getName();
    }
}
