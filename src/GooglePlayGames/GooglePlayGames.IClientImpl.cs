/*
 * Declares the internal contract for platform clients: build a platform configuration from client
 * settings, create a token client, fetch player stats through a callback and set popup gravity.
 * ReportProgress types an id, progress and completion callback.
 */
using UnityEngine;
using System;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
	internal delegate void ReportProgress(string id, double progress, Action<bool> callback);

	internal interface IClientImpl
	{
		GooglePlayGames.Native.PInvoke.PlatformConfiguration
			CreatePlatformConfiguration (BasicApi.PlayGamesClientConfiguration
				clientConfig);

		TokenClient CreateTokenClient (bool reset);

		void GetPlayerStats (IntPtr apiClientPtr, Action<GooglePlayGames.BasicApi.CommonStatusCodes, GooglePlayGames.BasicApi.PlayerStats> callback);

		void SetGravityForPopups (IntPtr apiClient, Gravity gravity);
	}
}
