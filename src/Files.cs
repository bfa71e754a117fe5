/*
 * Keeps an ordered list of FileName objects, added either from raw names or as ready objects, and
 * looks up words by file index and word index. Clone builds a new list that holds the same
 * FileName objects. The clone's list can then change on its own, while the word arrays stay
 * shared.
 */
using System.Collections;

namespace commandPractice1
{
    /// <summary>
    /// FileNameモデルクラスを格納して連鎖的につなげられるクラス
    /// </summary>
    internal class Files
    {
        public ArrayList files = new ArrayList();
        public FileName getName(int index)
        {
            return (FileName)this.files[index];
        }
        public string getWord(int fileNum, int wordNum)
        {
            // Both indexes go straight into the list and the public array without any range check.
            return ((FileName)this.files[fileNum]).fileName[wordNum];
        }
        public void addName(string fileName)
        {
            FileName addThings = new FileName(fileName);
            this.files.Add(addThings);
        }
        public void add(FileName fn)
        {
            this.files.Add(fn);
        }
        public Files Clone()
        {
            ArrayList copy = new ArrayList();
            for (int i = 0; i < this.files.Count; i++)
            {
                copy.Add(this.files[i]);
            }
            Files ret = new Files();
            ret.files = copy;
            return ret;
        }
        public void remove(int y)
        {
            FileName targetVictim = (FileName)this.files[y];
            // ArrayList.Remove deletes the first element equal to this object. FileName has no
            // Equals override, so equality means the same reference, and if that object was added
            // twice the earlier copy is the one removed.
            this.files.Remove(targetVictim);
        }
        public int count()
        {
            return files.Count;
        }
    }
}
