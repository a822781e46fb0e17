using System;

namespace GenDaq.Api
{
	internal partial class GenDaqClient : IDisposable
	{
	}
}
