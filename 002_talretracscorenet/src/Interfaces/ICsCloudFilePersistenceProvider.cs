/*
 * Declares file transfer between a local file and a bucket key, where each call names the bucket's
 * CsDataRegionCodeEnum and the bucket name and returns Task<Boolean>.
 */
using System;
using System.Threading.Tasks;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Interfaces;

public interface ICsCloudFilePersistenceProvider
{
    /// <summary>
    /// The destination is split into a directory path and a file name, while upload takes only
    /// sourceFileName.
    /// </summary>
    Task<Boolean> DownloadFileAsync(ICsContext csContext, CsDataRegionCodeEnum bucketCsDataRegionCodeEnum,
        String bucketName, String key, String destinationFilePath, String destinationFileName);

    Task<Boolean> UploadFileAsync(ICsContext csContext, CsDataRegionCodeEnum bucketCsDataRegionCodeEnum,
        String bucketName, String sourceFileName, String key);
}
