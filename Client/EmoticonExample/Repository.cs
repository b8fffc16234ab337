namespace EmoticonExample
{
    using System.Collections.Generic;
    using System.IO.IsolatedStorage;

    public class Repository
    {
        private Dictionary<string, Emoticon> _emoticons;

        public Repository()
        {
            _emoticons = new Dictionary<string, Emoticon>();
            // Load must run after the dictionary is created, since it adds through the Emoticons
            // property and would otherwise hit a null reference.
            Load();
        }

        private void Load()
        {
            // Add throws on a duplicate key, so each name must be unique; every key repeats the
            // emoticon's own name.
            Emoticons.Add("Smiley", new Emoticon("Smiley", "http://images.example/smiley.png"));
            Emoticons.Add("Straight", new Emoticon("Straight", "http://images.example/straight.png"));
            Emoticons.Add("Angry", new Emoticon("Angry", "http://images.example/angry.png"));
        }

        /// <summary>
        /// Hands out the live dictionary, so callers' changes alter the repository's contents.
        /// </summary>
        public Dictionary<string, Emoticon> Emoticons
        {
            get
            {
                return _emoticons;
            }
        }
    }
}
