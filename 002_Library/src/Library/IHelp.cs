/*
 * Abstract base that holds a help path and a topic id given at construction, returns them through
 * helppath and helpID, and leaves Define to subclasses.
 */
namespace Library
{
    public abstract class IHelp
    {
        abstract public void Define();
        private string _path;
        private string _topicId;

        public IHelp(string path, string topic)
        {
            _path = path;
            _topicId = topic;
        }

        public string helpID()
        {
            return _topicId;
        }
        public string helppath()
        {
            return _path;
        }

    }
}
