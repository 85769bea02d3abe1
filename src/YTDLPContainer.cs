using System;

namespace WhisperUI;

/// <summary>
/// Contains a url to a specified stream as well as its name.
/// </summary>
public class MediaInfoStreamTrack
{
    /// <summary>
    /// Url to the stream track.
    /// </summary>
    public string Source { get; set; }

    /// <summary>
    /// Stream name.
    /// </summary>
    public string Name { get; set; }
}


/// <summary>
/// Describes an audio or subtitle track contained in a stream.
/// </summary>
public class MediaInfoInternalTrack
{
    /// <summary>
    /// Stream name.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Url to the stream track.
    /// </summary>
    public string Source { get; set; }

    /// <summary>
    /// Is audio track
    /// </summary>
    public bool IsAudioTrack { get; set; }

    /// <summary>
    /// Is subtitle track
    /// </summary>
    public bool IsSubtitleTrack { get; set; }

    /// <summary>
    /// Index of stream track for download.
    /// </summary>
    public int Index { get; set; }

    /// <summary>
    /// JSON object of the stream track.
    /// </summary>
    public Newtonsoft.Json.Linq.JObject JSON { get; set; }
}

/// <summary>
/// Contains a url to a specified caption as well as its name.
/// </summary>
public class MediaInfoCaptionTrack
{
    /// <summary>
    /// Url to the stream track.
    /// </summary>
    public string Url { get; set; }

    /// <summary>
    /// Used for auto subtitles
    /// </summary>
    public bool IsAutomatic { get; set; }

    /// <summary>
    /// Stream name.
    /// </summary>
    public string Name { get; set; }
}

/// <summary>
/// Represents a collection of streams that can be used to download a native video file.
/// </summary>
public class VideoStreamContainer
{


    /// <summary>
    /// The media title.
    /// </summary>
    public string Title { get; set; }

    /// <summary>
    /// The video id of the media.
    /// </summary>
    public string VideoId { get; set; }

    /// <summary>
    /// The media description.
    /// </summary>
    public string Description { get; set; }

    /// <summary>
    /// Is considered a live stream.
    /// </summary>
    public bool IsLive { get; set; } = false;

    /// <summary>
    /// Channel image url.
    /// </summary>
    public string ImageUrl { get; set; }

    /// <summary>
    /// Channel id of owner.
    /// </summary>
    public string ChannelId { get; set; }

    /// <summary>
    /// Number of likes on media.
    /// </summary>
    public ulong Likes { get; set; }

    /// <summary>
    /// Number of dislikes on media.
    /// </summary>
    public ulong Dislikes { get; set; }

    /// <summary>
    /// Video final view Count
    /// </summary>
    public ulong ViewCount { get; set; }

    /// <summary>
    /// DateTime in UTC of release
    /// </summary>
    public string PublishAt { get; set; }

    /// <summary>
    /// Media tags on video
    /// </summary>
    public string[] Tags { get; set; }

    /// <summary>
    /// Media catagories on video
    /// </summary>
    public string[] Catagory { get; set; }

    /// <summary>
    /// Valid video streams containing audio and video.
    /// </summary>
    public VideoStream[] Streams { get; set; }
}


/// <summary>
/// Contains a url to a specified stream as well as its file size in bytes.
/// </summary>
public class VideoStream
{
    /// <summary>
    /// Format id of stream.
    /// </summary>
    public string FormatId { get; set; }

    /// <summary>
    /// Size of stream in bytes.
    /// </summary>
    public long Size { get; set; }

    /// <summary>
    /// Url to the stream.
    /// </summary>
    public string[] Links { get; set; }

    /// <summary>
    /// File extension.
    /// </summary>
    public string Extension { get; set; }

    /// <summary>
    /// Resolution of the stream.
    /// </summary>
    public string Resolution { get; set; }

    /// <summary>
    /// This stream only has audio and no video.
    /// </summary>
    public bool IsAudioOnly { get; set; }

    /// <summary>
    /// This stream only has video and no audio.
    /// </summary>
    public bool IsVideoOnly { get; set; }
}
