/*
 * Describes one search hit: a time span on one camera of a Device, together with its type,
 * descriptive strings, size, pre- and post-durations, priority and a free tag. It is a mutable
 * data holder. The constructors differ only in how many fields they set, and the properties read
 * and write the fields directly.
 */
using System;

namespace FenvoBex.Hal
{
    public class SearchResult
    {
        /// <summary>
        /// Id defaults to -1 and no constructor sets it, so every result holds -1 until the Id
        /// property is assigned.
        /// </summary>
        private int _id = -1;
        private DateTime _startTime;
        private DateTime _endTime;
        private Device _device;
        private int _cameraNumber;
        private SearchResultType _type;
        private string _description;
        /// <summary>
        /// Name and Text start empty but Description starts null, and the parameterless constructor
        /// leaves all three that way.
        /// </summary>
        private string _name = String.Empty;
        private long _size;
        private string _text = String.Empty;
        private object _tag;
        private TimeSpan _preDuration;
        private TimeSpan _postDuration;
        private SearchResultPriority _priority;

        #region Properties

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public DateTime StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        public DateTime EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        public Device Device
        {
            get { return _device; }
            set { _device = value; }
        }

        public int CameraNumber
        {
            get { return _cameraNumber; }
            set { _cameraNumber = value; }
        }

        public SearchResultType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public long Size
        {
            get { return _size; }
            set { _size = value; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public TimeSpan PreDuration
        {
            get { return _preDuration; }
            set { _preDuration = value; }
        }

        public TimeSpan PostDuration
        {
            get { return _postDuration; }
            set { _postDuration = value; }
        }

        public SearchResultPriority Priority
        {
            get { return _priority; }
            set { _priority = value; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Leaves every field at its initializer or default: Id is -1, Name and Text are empty,
        /// Description is null, both times are DateTime.MinValue and both durations are zero.
        /// </summary>
        public SearchResult()
        {
        }

        /// <summary>
        /// Chains to the nine-argument constructor with an empty description, name and text and a
        /// size of 0. Unlike the parameterless constructor, this makes Description empty rather
        /// than null. PreDuration, PostDuration and Priority keep their defaults.
        /// </summary>
        public SearchResult(DateTime startTime, DateTime endTime, Device device, int cameraNumber,
                            SearchResultType flags)
            : this(startTime, endTime, device, cameraNumber, flags, String.Empty, string.Empty,
                    String.Empty, 0)
        {
        }

        /// <summary>
        /// Sets the nine given fields and leaves both durations at zero and Priority at its default
        /// value. Strings are stored as passed, so a null name or text replaces the empty-string
        /// initializer.
        /// </summary>
        public SearchResult(DateTime startTime, DateTime endTime, Device device, int cameraNumber, SearchResultType flags,
                             string description, string name, string text, long size)
        {
            _startTime = startTime;
            _device = device;
            _cameraNumber = cameraNumber;
            _endTime = endTime;
            _type = flags;
            _name = name;
            _description = description;
            _text = text;
            _size = size;
        }

        /// <summary>
        /// Repeats the nine assignments of the previous constructor instead of chaining to it, then
        /// also sets both durations and the priority. A field added to one of these bodies
        /// therefore has to be added to the other as well.
        /// </summary>
        public SearchResult(DateTime startTime, DateTime endTime, Device device, int cameraNumber, SearchResultType flags,
                             string description, string name, string text, long size,
                             TimeSpan preDuration, TimeSpan postDuration,
                             SearchResultPriority priority)
        {
            _startTime = startTime;
            _device = device;
            _cameraNumber = cameraNumber;
            _endTime = endTime;
            _type = flags;
            _name = name;
            _description = description;
            _text = text;
            _size = size;
            _preDuration = preDuration;
            _postDuration = postDuration;
            _priority = priority;
        }
        #endregion
    }
}
