using System.Collections.Generic;
using Clover;
using System.Collections;
using UnityEngine;
using System.IO;
using BestHTTP;

public class WebDownloadManager : TelnezoRpg.MonoBehaviourSingleton<WebDownloadManager>
{
    public long TotalFileLength
    {
        get; private set;
    }

    public int TotalFileCnt
    {
        get; private set;
    }

    public int DownloadedFileCnt
    {
        get; private set;
    }

    public long DownloadedFileLength
    {
        get; private set;
    }

    public delegate void deleOnDownloadCompleted();

    public deleOnDownloadCompleted SetOnDownloadCompleted = delegate { };

    public bool IsCompleted
    {
        get; private set;
    }

    private Queue<DownloadManager.FileData> mWaitQueue = new Queue<DownloadManager.FileData>();
    private Queue<DownloadManager.FileData> mCompletedQueue = new Queue<DownloadManager.FileData>();
    private Queue<WebDownloadConsumer> mConsumerPool = new Queue<WebDownloadConsumer>();

    void Start()
    {
    }

    void Update()
    {
    }

    void Clear()
    {
        mWaitQueue.Clear();
        TotalFileCnt = 0;
        TotalFileLength = 0;
        DownloadedFileCnt = 0;
        DownloadedFileLength = 0;
        IsCompleted = false;
    }

    public void EnqueueFileData(List<DownloadManager.FileData> l)
    {
        Clear();
        foreach (DownloadManager.FileData fileData in l)
        {
            mWaitQueue.Enqueue(fileData);
            TotalFileCnt += 1;
            TotalFileLength += fileData.size;
        }
    }

    public void StartDownloads()
    {
        IsCompleted = false;
        StartCoroutine(CoStartDownloads());
    }

    IEnumerator CoStartDownloads()
    {
        if (mWaitQueue.Count == 0)
        {
            IsCompleted = true;
            SetOnDownloadCompleted();
            yield break;
        }
        mConsumerPool.Clear();
        for (int i = 0; i < WebDownloadConsumer.ConsumerSize; i++)
        {
            WebDownloadConsumer newConsumer = new WebDownloadConsumer();
            newConsumer.Index = i;
            mConsumerPool.Enqueue(newConsumer);
        }

        while (true)
        {
            if (mWaitQueue.Count == 0)
            {
                break;
            }
            DownloadManager.FileData fd = mWaitQueue.Dequeue();
            if (fd != null)
            {
                while (mConsumerPool.Count == 0)
                {
                    yield return null;
                }
                WebDownloadConsumer consumer = mConsumerPool.Dequeue();
                if (consumer != null)
                {
                    consumer.StartDownload(this, fd, (ci, fd2) =>
                    {
                        mConsumerPool.Enqueue(ci);
                    });
                }
            }
			
            yield return null;
        }
		
        while (true)
        {
            if (mConsumerPool.Count == WebDownloadConsumer.ConsumerSize && mWaitQueue.Count == 0)
            {
                break;
            }
            yield return null;
        }
        IsCompleted = true;
        SetOnDownloadCompleted();
    }

    class WebDownloadConsumer
    {
        public const int ConsumerSize = 4;

        public int Index { get; set; }

        IEnumerator mCoroutine;
        MonoBehaviour mMb = null;
        DownloadManager.FileData mFileData;
        System.Action<WebDownloadConsumer, DownloadManager.FileData> mAct = null;
        DownloadManager.DownloadState mDownloadState = DownloadManager.DownloadState.Ready;
        float mDownloadProgress = 0.0f;
        int mDownloadSize = 0;
        WWW mCurrWWWFile = null;
        HTTPRequest mHTTPRequest = null;
        public void StartDownload(MonoBehaviour mb, DownloadManager.FileData fd, System.Action<WebDownloadConsumer, DownloadManager.FileData> act)
        {
            StopDownload();
            mMb = mb;
            mFileData = fd;
            mAct = act;
            if (fd.is_assetbundle)
            {
                mCoroutine = DownloadAssetBundle(mFileData);
            }
            else
            {
                mCoroutine = DownloadNonAssetBundle(mFileData);
            }
            mMb.StartCoroutine(mCoroutine);
        }

        IEnumerator DownloadAssetBundle(DownloadManager.FileData fd)
        {
            uint retryCount = 3;
            mDownloadState = DownloadManager.DownloadState.Downloading;
            for (int i = 0; i < retryCount; ++i)
            {
                using (WWW wwwFile = WWW.LoadFromCacheOrDownload(fd.url, fd.version, fd.crc))
                {
                    mCurrWWWFile = wwwFile;
                    float timeout = 10.0f;
                    while (!wwwFile.isDone && string.IsNullOrEmpty(wwwFile.error))
                    {
                        if (wwwFile.progress == mDownloadProgress && mDownloadProgress < 1.0f)
                        {
                            timeout -= Time.deltaTime;
                        }
                        else
                        {
                            mDownloadProgress = wwwFile.progress;
                            mDownloadSize = wwwFile.bytesDownloaded;
                            timeout = 10.0f;
                        }
						
                        if (timeout < 0.0f)
                        {
                            break;
                        }
						
                        yield return null;
                    }

                    if (!string.IsNullOrEmpty(wwwFile.error) || timeout < 0)
                    {
                        CloverLog.Log(wwwFile.error);
                        
                        mCurrWWWFile = null;
                        if (i == (retryCount - 1))
                        {
                            mDownloadState = DownloadManager.DownloadState.Failed;
                        }
                        else
                        {
                            mDownloadState = DownloadManager.DownloadState.WaitToRetry;
                            for (float waitTimeToRetry = 3.0f; waitTimeToRetry > 0.0f; waitTimeToRetry -= Time.deltaTime)
                            {
                                yield return null;
                            }
                            mDownloadState = DownloadManager.DownloadState.RetryDownloading;
                        }
                    }
                    else
                    {
                        Caching.MarkAsUsed(fd.url, fd.version);
#if !UNITY_EDITOR && !DEVELOPMENT_BUILD
                        wwwFile.assetBundle.Unload(true);
#endif
                        break;
                    }
                }
            }
            mCurrWWWFile = null;
            mAct(this, mFileData);
        }

        IEnumerator DownloadNonAssetBundle(DownloadManager.FileData fd)
        {
            uint retryCount = 3;
            mDownloadState = DownloadManager.DownloadState.Downloading;
            for (int i = 0; i < retryCount; ++i)
            {
                if (File.Exists(fd.fullpath))
                {
                    File.Delete(fd.fullpath);
                }
                bool needRetry = false;
                bool downloadCompleted = false;
                mDownloadProgress = 0.0f;
                mHTTPRequest = new HTTPRequest(new System.Uri(fd.url), HTTPMethods.Get, true, true, (req, rsp) =>
                {
                    if (rsp == null || !rsp.IsSuccess)
                    {
                        if (req.Exception != null)
                        {
                            CloverLog.Log(req.Exception.ToString());
                        }
						
                        needRetry = true;
                        downloadCompleted = true;
                        return;
                    }
                    List<byte[]> fragments = rsp.GetStreamedFragments();
                    if (fragments != null)
                    {
                        using (FileStream fs = new FileStream(fd.fullpath, FileMode.Append))
                        {
                            foreach (byte[] data in fragments)
                            {
                                fs.Write(data, 0, data.Length);
                            }
                        }
                    }

                    if (rsp.IsStreamingFinished)
                    {
                        downloadCompleted = true;
                    }
                });
                mHTTPRequest.OnProgress = (originalRequest, downloaded, downloadLength) =>
                {
                    mDownloadProgress = (float)(downloaded) / (float)(downloadLength);
                    mDownloadSize = downloaded;
                };
                mHTTPRequest.UseStreaming = true;
                mHTTPRequest.DisableCache = true;
                mHTTPRequest.DisableRetry = true;
                mHTTPRequest.StreamFragmentSize = 1 * 1024 * 1024;
                mHTTPRequest.Send();

                while (!downloadCompleted)
                {
				
                    yield return null;
                }
                
                if (!needRetry)
                {
                    yield return null;
                    string md5 = DownloadManager.instance.Md5Sum(fd.fullpath);
                    if (!fd.md5.Equals(md5))
                    {
                        needRetry = true;
                    }   
                }
                mHTTPRequest.Dispose();
				
                if (needRetry)
                {
                    if (i == (retryCount - 1))
                    {
                        mDownloadState = DownloadManager.DownloadState.Failed;
                    }
                    else
                    {
                        mDownloadState = DownloadManager.DownloadState.WaitToRetry;
                        for (float waitTimeToRetry = 3.0f; waitTimeToRetry > 0.0f; waitTimeToRetry -= Time.deltaTime)
                        {
                            yield return null;
                        }
                        mDownloadState = DownloadManager.DownloadState.RetryDownloading;
                    }
                }
                else
                {
                    break;
                }
            }
            mHTTPRequest = null;
            mAct(this, mFileData);
        }

        public void StopDownload()
        {
            if (mCoroutine != null)
            {
                mMb.StopCoroutine(mCoroutine);
            }
            if (mCurrWWWFile != null)
            {
                mCurrWWWFile.Dispose();
            }
            if (mHTTPRequest != null)
            {
                mHTTPRequest.Dispose();
            }
            mCoroutine = null;
            mFileData = null;
            mMb = null;
            mAct = null;
            mDownloadState = DownloadManager.DownloadState.Ready;
            mDownloadProgress = 0.0f;
            mDownloadSize = 0;
            mCurrWWWFile = null;
        }
    }
}
