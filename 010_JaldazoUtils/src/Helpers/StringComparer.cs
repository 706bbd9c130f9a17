/*
 * Scores how closely one string matches another, as the mean of per-character scores over the
 * first string. A character scores 1 when it hits the cursor in the second string exactly. Each
 * call first applies the optional normalisations set through the properties (whitespace, length
 * order, case), then walks the first string while the cursor advances through the second.
 */
using System;

namespace Jaldazo.Utils.Helpers
{
    public class StringComparer
    {
        private bool _ignoreCase = true;
        /// <summary>
        /// Any partial score below this becomes 0, so with the default 0.9 a near miss must lose
        /// less than a tenth.
        /// </summary>
        private float _maxAway = 0.9f;
        private bool _putBack = true;
        private bool _removeDoubleWhitespaces = true;
        private bool _sortVars = false;
        private bool _LongerVarFirst = false;

        public StringComparer()
        {
        }

        public bool RemoveDoubleWhitespaces
        {
            get { return _removeDoubleWhitespaces; }
            set { _removeDoubleWhitespaces = value; }
        }

        public bool PutBack
        {
            get { return _putBack; }
            set { _putBack = value; }
        }

        public bool SortVars
        {
            get { return _sortVars; }
            set { _sortVars = value; }
        }

        public bool LongerVarFirst
        {
            get { return _LongerVarFirst; }
            set { _LongerVarFirst = value; }
        }

        public float MaxAway
        {
            get { return _maxAway; }
            set { _maxAway = value; }
        }

        public bool IgnoreCase
        {
            get { return _ignoreCase; }
            set { _ignoreCase = value; }
        }


        /// <summary>
        /// Per-character scores of the latest IsEqual call; each call replaces the array, so
        /// concurrent calls on one instance overwrite each other's.
        /// </summary>
        private float[] _lastmatrix = null;

        /// <summary>
        /// Example: "ABC" against "AXC" scores 1, 0, 1 (B is nowhere in "AXC"), giving 2/3. An
        /// empty var2 scores every character 0, and an empty var1 divides 0 by 0 and returns NaN.
        /// </summary>
        public float IsEqual(string var1, string var2)
        {
            if (_removeDoubleWhitespaces)
            {
                // This is a single pass, so four spaces become two, not one.
                var1 = var1.Replace("  ", " ");
                var2 = var2.Replace("  ", " ");
            }

            // The score is averaged over var1's length, so swapping inputs can change it; the
            // shorter string becomes var1, or the longer one with LongerVarFirst.
            if (_sortVars)
            {
                if (_LongerVarFirst)
                {
                    if (var1.Length < var2.Length)
                    {
                        var help = var1;
                        var1 = var2;
                        var2 = help;
                    }
                }
                else
                {
                    if (var1.Length > var2.Length)
                    {
                        var help = var2;
                        var2 = var1;
                        var1 = help;
                    }
                }
            }

            if (_ignoreCase)
            {
                var1 = var1.ToUpper();
                var2 = var2.ToUpper();
            }


            _lastmatrix = new float[var1.Length];

            int startVar2 = 0;
            float mw = 0;
            int cntputback = 0;

            for (int i = 0; i < _lastmatrix.Length; i++)
            {
                if (startVar2 < var2.Length && var1[i] == var2[startVar2])
                {
                    _lastmatrix[i] = 1;
                    if (_putBack)
                        cntputback = 0;
                }
                else
                {
                    int lastIndex = -1;
                    int firstIndex = -1;
                    // On a miss, var1[i] is searched in var2 before and after position i of var1,
                    // not the cursor. There is no backward search while the cursor is 0, and no
                    // forward search when the cursor equals var2.Length, which happens only for an
                    // empty var2.
                    if (startVar2 == 0)
                        lastIndex = -1;
                    else if (i >= var2.Length)
                        lastIndex = var2.LastIndexOf(var1[i], var2.Length - 1);
                    else
                        lastIndex = var2.LastIndexOf(var1[i], i);


                    if (startVar2 == var2.Length)
                        firstIndex = -1;
                    else if (i >= var2.Length)
                    {
                        if (var1[i] == var2[var2.Length - 1])
                            firstIndex = var2.Length - 1;
                        else
                            firstIndex = -1;
                    }
                    else
                        firstIndex = var2.IndexOf(var1[i], i);

                    int firstDi = (int)Math.Sqrt(Math.Pow(i - firstIndex, 2));
                    int lastDi = (int)Math.Sqrt(Math.Pow(i - lastIndex, 2));

                    if ((firstIndex == -1) && (lastIndex == -1))
                        _lastmatrix[i] = 0;
                    else if (firstIndex == -1)
                    {
                        // Example: with var2 20 long and no miss since the last exact hit,
                        // distance 1 scores 0.95 and stays, while distance 3 scores 0.85 and drops
                        // to 0. After earlier misses the score instead falls by the miss count
                        // over var1's length.
                        float f = (1 - (float)(lastDi) / var2.Length);
                        if (cntputback > 0)
                            f = (1 - (float)(cntputback) / var1.Length);

                        if (f < _maxAway)
                            f = 0;

                        _lastmatrix[i] = f;
                        // The cursor jumps to the chosen occurrence, and the step below moves it
                        // one past.
                        startVar2 = lastIndex;
                    }
                    else if (lastIndex == -1)
                    {
                        float f = (1 - (float)(firstDi) / var2.Length);

                        if (cntputback > 0)
                            f = (1 - (float)(cntputback) / var1.Length);

                        if (f < _maxAway)
                            f = 0;

                        _lastmatrix[i] = f;
                        startVar2 = firstIndex;
                    }
                    else if (firstDi == lastDi)
                    {
                        float f = (1 - (float)(lastDi) / var2.Length);
                        if (cntputback > 0)
                            f = (1 - (float)(cntputback) / var1.Length);
                            
                        if (f < _maxAway)
                            f = 0;

                        _lastmatrix[i] = f;
                        startVar2 = lastIndex;
                    }
                    else if (lastDi > firstDi)
                    {
                        float f = (1 - (float)(firstDi) / var2.Length);
                        if (cntputback > 0)
                            f = (1 - (float)(cntputback) / var1.Length);
                        if (f < _maxAway)
                            f = 0;
                        _lastmatrix[i] = f;
                        startVar2 = (firstIndex);
                    }
                    else if (lastDi < firstDi)
                    {
                        float f = (1 - (float)(lastDi) / var2.Length);
                        if (cntputback > 0)
                            f = (1 - (float)(cntputback) / var1.Length);
                        if (f < _maxAway)
                            f = 0;
                        _lastmatrix[i] = f;
                        startVar2 = lastIndex;
                    }

                    // Counts misses; only an exact hit with PutBack set resets it, so with PutBack
                    // off every later miss is scored by this count.
                    cntputback += 1;
                }
                mw += _lastmatrix[i];
                // The cursor stops at var2's last index, so once var2 is used up, the remaining
                // var1 characters are compared with its last character.
                if (startVar2 < var2.Length-1)
                    startVar2 += 1;
            }

            mw = mw / var1.Length;
            return mw;
        }
    }
}
