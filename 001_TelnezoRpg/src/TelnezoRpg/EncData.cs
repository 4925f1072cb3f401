/*
 * Keeps primitive and string values in memory only in a masked, relocated form. EncData serializes
 * a value through TypeUtility and XORs it with a freshly drawn 32-byte random key. It hands the
 * result to RoamValue, which writes it at a random offset in a much larger byte ring. EncData
 * records a hash of the stored bytes at write time. On every read it recomputes that hash and
 * refuses to decode if the bytes changed, then XORs with the same key and deserializes.
 */
using System;


namespace TelnezoRpg
{
    /// <summary>
    /// Holds one byte sequence inside a circular buffer at a random start offset, re-chosen on
    /// every SetValue; GetValue must be passed an array of exactly the stored length.
    /// </summary>
    public class RoamValue<_DataType>
        where _DataType : IComparable, IConvertible
    {
        private int _indicator;
        private int _dataSize;

        private byte[] _buffers;

        private const int _multiply = 100;
        private const int _maxDataSize = 512;
        private const int _maxBuffSize = 1024;
        private Random _rand = new Random();

        /// <summary>
        /// The cast yields null unless _DataType is one of the types TypeUtility implements, and
        /// every public method then throws InvalidOperationException.
        /// </summary>
        private ITypeUtility<_DataType> _typeUtility = new TypeUtility() as ITypeUtility<_DataType>;

        public RoamValue()
        { 
        
        }
        public void SetValue(byte[] value)
        {
            // need to do "type check"
            if (_typeUtility == null)
            {
                throw new InvalidOperationException("Unsupport type!");
            }

            int convIdx;
            int bIdx;

            // adjust data size
            if (_dataSize != value.Length)
            {
                // The stored length is capped at 512, and the ring is 100 times that length,
                // capped at 1024; for example, a 4-byte Int32 gets 400 bytes, and anything of 11
                // bytes or more gets 1024.
                _dataSize = Math.Min(_maxDataSize, _typeUtility.SizeOf(value));

                int suitableSize = Math.Min(_maxBuffSize, _dataSize * _multiply);

                if (null == _buffers || suitableSize != _buffers.Length)
                {
                    _buffers = new byte[suitableSize];
                }
            }

            // Random.Next excludes its upper bound, so the start offset falls in 0..Length-2.
            _indicator = _rand.Next(0, _buffers.Length - 1);
            // This rejects only inputs longer than 512 bytes, since shorter ones have just set
            // _dataSize to their own length.
            if (_dataSize < value.Length)
            {
                throw new InvalidOperationException("string which is gonna be set is too long!");
            }

            // loop to stored data
            for (convIdx = 0; convIdx < _dataSize; convIdx++)
            {
                // Wraps past the end of the ring; with a 400-byte ring and offset 398, bytes 0..3
                // go to slots 398, 399, 0 and 1.
                bIdx = (_indicator + convIdx) % _buffers.Length;
                _buffers[bIdx] = value[convIdx];
            }
        }
        public void GetValue(byte[] value)
        {
            // need to do "type check"
            if (_typeUtility == null)
            {
                throw new InvalidOperationException("Unsupport type!");
            }

            int convIdx;
            int bIdx;

            // The caller's array length must equal the stored length, otherwise
            // AccessViolationException is thrown.
            int valueSize = _typeUtility.SizeOf(value);
            if (valueSize != _dataSize || null == value)
            {
                throw new AccessViolationException("Buffer is not valid");
            }

            for (convIdx = 0; convIdx < valueSize; convIdx++)
            {
                bIdx = (_indicator + convIdx) % _buffers.Length;
                value[convIdx] = _buffers[bIdx];
            }
        }

        // Get HashCode_about Encrypted Data
        public override int GetHashCode()
        {
            if (null == _buffers || _buffers.Length == 0)
            {
                throw new AccessViolationException("Buffer is not valid");
            }

            int convIdx;
            int bIdx;

            // Hashes only the stored bytes in order from the current offset, so the result depends
            // on content, not on where the bytes sit; int overflow simply wraps.
            int hashData = 17;
            for (convIdx = 0; convIdx < _dataSize; convIdx++)
            {
                bIdx = (_indicator + convIdx) % _buffers.Length;
                hashData = hashData* 23 + _buffers[bIdx].GetHashCode();
            }

            return hashData;
        }
    }

    /// <summary>
    /// Wraps one value of a supported type. The public Value property is the only access path, and
    /// each set re-keys and relocates the stored bytes.
    /// </summary>
    public class EncData<_DataType>
        where _DataType : IComparable, IConvertible
    {
        private const int _keyLength = 32;

        /// <summary>
        /// The RoamValue hash taken right after the last write; GetValue compares against it to
        /// detect stored bytes changed by anything other than SetValue.
        /// </summary>
        private int _hashValue;
        private byte[] _tmpBuffer;
        private byte[] _secretKey = new byte[_keyLength];

        private Random _rand = new Random();
        private RoamValue<_DataType> _cryptoValue = new RoamValue<_DataType>();

        private ITypeUtility<_DataType> _typeUtility = new TypeUtility() as ITypeUtility<_DataType>;

        //////////// Constructor /////////////
        public EncData(_DataType value) { SetValue(value); }

        //////////// Properties     //////////
        public _DataType Value
        {
            get
            {
                return GetValue();
            }
            set
            {
                SetValue(value);
            }
        }

        //////////// Methods about all Property     //////////
        private void SetValue(_DataType value)
        {
            // A new random key is drawn on every assignment, so equal values are stored as
            // different bytes.
            byte[] key = GetKey();
            if (key.Length == 0)
            {
                throw new InvalidOperationException("Private key is empty");
            }
            Encrypt(key, value);
        }
        private _DataType GetValue()
        {
            // A mismatch means the stored bytes no longer match what Encrypt wrote, and decoding
            // is refused with AccessViolationException.
            int hashData = _cryptoValue.GetHashCode();
            if (hashData != _hashValue)
            {
                throw new AccessViolationException("Hash key is not valid");
            }

            _DataType rt;

            byte[] key = _secretKey;
            if (key.Length == 0)
            {
                throw new InvalidOperationException("Private key is empty");
            }
            
            Decrypt(out rt, key);

            return rt;
        }

        //////////// @private Methods          //////////

        private byte[] GetKey()
        {
            // Fills the shared 32-byte _secretKey in place; Decrypt later reads that same array,
            // so the key for a stored value is only valid until the next SetValue.
            for (uint convIdx = 0; convIdx < _secretKey.Length; convIdx++)
            {
                _secretKey[convIdx] = (byte)_rand.Next(0, 255);
            }

            return _secretKey;
        }

        bool EqualArray(byte[] lhs, byte[] rhs)
        {
            if (null == lhs || null == rhs)
                return false;
            if (lhs.Length != rhs.Length)
                return false;
            if (System.Object.ReferenceEquals(lhs, rhs))
                return true;

            for (int idx = 0; idx < lhs.Length; ++idx)
            {
                if(lhs[idx] != rhs[idx]) return false;
            }

            return true;
        }


        private void Encrypt(byte[] key, _DataType value)
        {
            // need to do "type check"
            if (_typeUtility == null)
            {
                throw new InvalidOperationException("Unsupport type!");
            }

            byte[] temp = _typeUtility.FromValue(value);

            // Reuses _tmpBuffer while the serialized size stays the same; Decrypt relies on it
            // keeping that size.
            if (null == _tmpBuffer || _tmpBuffer.Length != temp.Length)
            {
                _tmpBuffer = new byte[temp.Length];
            }


            int convIdx;
            // Only values longer than the 32-byte key cycle it, for example a 40-byte UTF-16
            // string uses key[0..7] again for bytes 32..39; shorter values such as a 4-byte Int32
            // use key[0..3] directly.
            if (key.Length < _tmpBuffer.Length)
            {
                for (convIdx = 0; convIdx < _tmpBuffer.Length; convIdx++)
                {
                    int keyIdx = convIdx % key.Length;
                    _tmpBuffer[convIdx] = (byte)(temp[convIdx] ^ key[keyIdx]);
                }
            }
            else
            {
                for (convIdx = 0; convIdx < _tmpBuffer.Length; convIdx++)
                {
                    _tmpBuffer[convIdx] = (byte)(temp[convIdx] ^ key[convIdx]);
                }
            }

            // The masked bytes are stored, the working copy is wiped so no masked data lingers in
            // _tmpBuffer, and only then is the reference hash taken from the stored bytes.
            _cryptoValue.SetValue(_tmpBuffer);
            Array.Clear(_tmpBuffer, 0, _tmpBuffer.Length);
            _hashValue = _cryptoValue.GetHashCode();

        }
        private void Decrypt(out _DataType value, byte[] key)
        {
            // need to do "type check"
            if (_typeUtility == null)
            {
                throw new InvalidOperationException("Unsupport type!");
            }

            // Normally not null, since the constructor has already run Encrypt, which sizes the
            // buffer to the stored length.
            if (null == _tmpBuffer)
            {
                // type check
                int size = _typeUtility.SizeOf(_tmpBuffer);
                _tmpBuffer = new byte[size];
            }

            // Fills _tmpBuffer with the masked bytes, and the XOR below undoes Encrypt's mask with
            // the same key positions.
            _cryptoValue.GetValue(_tmpBuffer);

            int convIdx;
            if (key.Length < _tmpBuffer.Length)
            {
                for (convIdx = 0; convIdx < _tmpBuffer.Length; convIdx++)
                {
                    int keyIdx = convIdx % key.Length;
                    _tmpBuffer[convIdx] = (byte)(_tmpBuffer[convIdx] ^ key[keyIdx]);
                }
            }
            else
            {
                for (convIdx = 0; convIdx < _tmpBuffer.Length; convIdx++)
                {
                    _tmpBuffer[convIdx] = (byte)(_tmpBuffer[convIdx] ^ key[convIdx]);
                }
            }

            
            // change value type;
            value = _typeUtility.ToValue(_tmpBuffer, 0, 0);

            // Wipes the unmasked bytes once the value has been rebuilt.
            Array.Clear(_tmpBuffer, 0, _tmpBuffer.Length);
        }
    }
}
