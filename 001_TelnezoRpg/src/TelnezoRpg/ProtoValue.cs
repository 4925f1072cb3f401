/*
 * Holds byte arrays in a circular buffer, at a random offset and with a randomly scaled size.
 * EncryptBin lets a caller rewrite only a slice [fr, to) of the stored bytes. Before storing
 * anything, it fills the rest of the caller's array from the previous contents. It then stores the
 * whole array again at a new random offset. The two private copy helpers handle the wrap-around
 * for both directions. MapInfo and EncProtoBase are plain carriers and overridable hooks for
 * reflection-driven subclasses.
 */
using UnityEngine;

using System;


namespace TelnezoRpg
{
    /// <summary>
    /// Links a reflected property to a slice of a byte array; positionInByte -1 and byteLength 0
    /// mark it as not yet placed.
    /// </summary>
    public class MapInfo
    {
        public int              positionInByte;
        public int              byteLength;
        public System.Reflection.PropertyInfo destProp;
        public MapInfo() { destProp = null; positionInByte = -1; byteLength = 0; }
        public MapInfo(System.Reflection.PropertyInfo _destProp) { destProp = _destProp; positionInByte = -1; byteLength = 0; }
    }

    /*! @brief  Store data into CircularBuffer
     */
    public class EncryptBin
    {
        private int                 _indicator;
        private byte[]              _buffers;
        private int                 _dataSize   = -1;

        /// <summary>
        /// The ring is 1.5 to 2.5 times the data length, chosen at random each time the length
        /// changes.
        /// </summary>
        private const float         MAX_MULT_BUFFER = 2.5f;
        private const float         MIN_MULT_BUFFER = 1.5f;

        public EncryptBin() { }

        /// <summary>
        /// Stores value. When fr and to are both 0 the whole array is taken from the caller;
        /// otherwise only value[fr..to) comes from the caller, and the bytes outside that range are
        /// first overwritten in the caller's array with the previously stored ones. A null value is
        /// ignored.
        /// </summary>
        public void SetValue(byte[] value, int fr, int to)
        {
            if (value == null)
            {
                return;
            }           

            // 마지막 데이터가 첫번째 데이터보다 길 수 있는 가능성
            if (_dataSize != value.Length)
            {
                _dataSize = value.Length;
                int suitableSize = 0;

                float multBuffer = UnityEngine.Random.Range(MIN_MULT_BUFFER, MAX_MULT_BUFFER);
                // For example, 10 bytes with a multiplier of 2.0 gives a 20-byte ring; an empty
                // array gives 0 and falls through to the 8-byte minimum.
                suitableSize = (int)((float)_dataSize * multBuffer);

                if (0 == suitableSize)
                {
                    suitableSize = 8;
                }

                if (null == _buffers || suitableSize != _buffers.Length)
                {
                    _buffers = new byte[suitableSize];
                }
            }

            if (fr == to && 0 == to)
            {
                fr = 0;
                to = _dataSize;
            }

            // Restores value[0..fr) and value[to..Length) from the old offset; this must happen
            // before _indicator changes below.
            if (fr > 0)
            {
                CopyFromCircularBuffer(_buffers, _indicator, value, 0, fr);
            }

            if ((value.Length - to) > 0)
            {
                CopyFromCircularBuffer(_buffers, _indicator, value, to, value.Length);
            }
            // PreventHackingForUpdate - _CheckpointLowU 숫자 충돌 나는 것 방지 위해
            _indicator = UnityEngine.Random.Range(0, _buffers.Length);
            if (_dataSize < value.Length)
            {
                throw new System.InsufficientMemoryException("string which is gonna be set is too long!");
            }

            CopyToCircularBuffer(value, 0, value.Length, _buffers, _indicator);
        }

        /// <summary>
        /// Copies out value[fr..to), or the whole array when both are 0; a null or empty array
        /// returns silently, but a length different from the stored one throws.
        /// </summary>
        public void GetValue(byte[] value, int fr, int to)
        {
            if (null == value || value.Length == 0)
            {
                return;
            }
            
            if (  null == _buffers            // _buffers is NULL
                || null == value              // value is NULL
                || value.Length != _dataSize)
            {
                throw new System.AccessViolationException("Buffer is not valid");
            }

            if (fr == to && 0 == to)
            {
                fr = 0;
                to = _dataSize;
            }
            

            CopyFromCircularBuffer(_buffers, _indicator, value, fr, to);
        }

        // Get HashCode_about Encrypted Data
        public override int GetHashCode()
        {
            // -1 marks a bin that has never stored anything; otherwise the hash uses the same
            // 17/23 scheme over the bytes read from the current offset.
            if (null == _buffers)
            {
                return -1;
            }

            int convIdx;
            int bIdx;

            int hashData = 17;
            for (convIdx = 0; convIdx < _dataSize; convIdx++)
            {
                bIdx = (_indicator + convIdx) % _buffers.Length;
                hashData = hashData * 23 + _buffers[bIdx].GetHashCode();
            }

            return hashData;
        }

        /// <summary>
        /// Writes originBuffer[fr..to) starting at ring slot initPos + fr, in two Array.Copy calls
        /// when it wraps; with a 20-byte ring, initPos 15, fr 0 and to 10, begin is 15 and end is
        /// 5, so 5 bytes go to slots 15..19 and 5 bytes go to slots 0..4.
        /// </summary>
        private void CopyToCircularBuffer(byte[] originBuffer, int fr, int to, byte[] circularBuffer, int initPos)
        {
            int newPosBegin = (initPos  + fr)   % circularBuffer.Length;
            int newPosEnd   = (initPos  + to) % circularBuffer.Length;

            int realDataSize = to - fr;

            if(newPosEnd < newPosBegin)
            {
                int cutOffSet = circularBuffer.Length - newPosBegin;
                // 앞부분 채우고, 뒷부분 채움
                Array.Copy(originBuffer, fr, circularBuffer, newPosBegin, cutOffSet);

                Array.Copy(originBuffer, fr+ cutOffSet, circularBuffer, 0, realDataSize- cutOffSet);               
            }
            else 
            { 
                // 앞 부분만 채움
                Array.Copy(originBuffer, fr, circularBuffer, newPosBegin, realDataSize);
            }
        }
        /// <summary>
        /// Reads back in the same way as CopyToCircularBuffer, filling originalBuffer[fr..to) from
        /// ring slot initPos + fr with the same two-part split when the range crosses the end.
        /// </summary>
        private void CopyFromCircularBuffer(byte[] circularBuffer, int initPos, byte[] originalBuffer, int fr, int to)
        {
            int newPosBegin = (initPos + fr) % circularBuffer.Length;
            int newPosEnd = (initPos + to) % circularBuffer.Length;

            int realDataSize = to - fr;

            if (newPosEnd < newPosBegin)
            {
                int cutOffSet = circularBuffer.Length - newPosBegin;
                // 앞부분 채우고, 뒷부분 채움
                Array.Copy(circularBuffer, newPosBegin, originalBuffer, fr, cutOffSet);

                Array.Copy(circularBuffer, 0, originalBuffer, fr+ cutOffSet, realDataSize - cutOffSet);
            }
            else
            {
                // 앞 부분만 채움
                Array.Copy(circularBuffer, newPosBegin, originalBuffer, fr, realDataSize);
            }
        }
    }

    /// <summary>
    /// The base defaults report failure or return default values, and the indexer throws
    /// NotImplementedException, so derived types must override whatever callers use.
    /// </summary>
    public class EncProtoBase
    {
        public EncProtoBase() { }

        #region @public virtual  function

        public virtual bool DecryptObject() { return false; }
        public virtual object this[string propertydName]
        { get { throw new System.NotImplementedException(); }
            set { throw new System.NotImplementedException(); } }

        /// <summary>
        /// Takes the property as an expression, as in () =&gt; obj.Prop, rather than as a string;
        /// the base version ignores it.
        /// </summary>
        public virtual _ReturnType GetProperty<_ReturnType>(System.Linq.Expressions.Expression<Func<_ReturnType>> memberExpression)
        {
            return default(_ReturnType);
        }
        public virtual _ReturnType GetProperty<_ReturnType>(string propertydName)
        {
            return default(_ReturnType);
        }
        #endregion
    }
}
