// Part of the booking service stand-in (see Program.cs): sign-in (auth/*.ashx): portals, providers, passwords.
using System;
using System.Linq;
using System.Security.Cryptography;

namespace ApiServer
{
	public partial class Api
	{
		private record ProviderRequest(string Username, int? PortalId);

		private record LoginRequest(string Username, string Password, string Resource, int? PortalId);

		private record PasswordRequest(string Password);

		/// <summary>PortalResult's values: UserDoesNotExist, NoPortalsAssociated, NoUsernameProvided.</summary>
		private const int UserDoesNotExist = 1, NoPortalsAssociated = 2, NoUsernameProvided = 3;

		/// <summary>The portals the named user belongs to, the user's own the default, or why there are none.</summary>
		private object PortalList(Call call)
		{
			var username = call.Read<ProviderRequest>().Username;
			if (string.IsNullOrWhiteSpace(username))
				return new { PortalResult = NoUsernameProvided };

			var user = _store.UserNamed(username);
			if (user == null)
				return new { PortalResult = UserDoesNotExist };
			var portals = _store.Portals.Where(p => user.BelongsTo(p.Id)).ToArray();
			if (portals.Length == 0)
				return new { PortalResult = NoPortalsAssociated };

			return new { PortalList = portals.Select(p => new { p.Id, p.Name, IsDefault = p.Id == user.PortalId }) };
		}

		/// <summary>
		/// The sign-in provider of the named portal, else of the user's portal; an unknown user is
		/// offered password sign-in, which then fails. A single sign-on portal's authority is a path
		/// on this service, which runs no sign-in service.
		/// </summary>
		private object Provider(Call call)
		{
			var request = call.Read<ProviderRequest>();
			var portalId = request.PortalId ?? _store.UserNamed(request.Username)?.PortalId;
			var portal = _store.Portals.FirstOrDefault(p => p.Id == portalId);
			if (request.PortalId != null && portal == null)
				return Status(404);

			return new
			{
				Provider = portal?.Provider ?? "cb",
				Authority = portal?.Authority == null ? null : $"{call.Request.Scheme}://{call.Request.Host}/{portal.Authority}",
				ClientAppClientId = portal?.ClientAppClientId,
				ClientTenantId = portal?.ClientTenantId,
				ClientCustomLoginScopes = portal?.ClientCustomLoginScopes,
			};
		}

		/// <summary>
		/// 400 for a wrong name or password; 403 with the x-reason the app maps when the account may
		/// not sign in; else a token for the asked resource. A password that must be changed still
		/// gets a token for the change itself.
		/// </summary>
		private object Login(Call call)
		{
			var request = call.Read<LoginRequest>();
			var user = _store.UserNamed(request.Username);
			if (user == null || user.Password != request.Password)
				return Status(400);

			var portal = _store.Portals.FirstOrDefault(p => p.Id == (request.PortalId ?? user.PortalId));
			if (portal == null || !user.BelongsTo(portal.Id))
				return Status(403, "InvalidPortal");
			if (!portal.Enabled)
				return Status(403, "PortalNotEnabled");
			if (!user.Enabled)
				return Status(403, "UserNotEnabled");
			if (user.MigratedToV3)
				return Status(403, "MigratedToV3");
			if (user.PasswordChangeRequired && request.Resource != ChangeResource)
				return Status(403, "PasswordChangeRequired");

			var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(24));
			_store.Tokens[token] = (user, request.Resource);
			return new { Token = token };
		}

		/// <summary>Needs a token for the change resource; 400 when the new password is refused.</summary>
		private object ChangePassword(Call call)
		{
			var password = call.Read<PasswordRequest>().Password;
			if (password == null || password.Length < 8 || password == call.User.Password)
				return Status(400);

			call.User.Password = password;
			call.User.PasswordChangeRequired = false;
			return Ok;
		}
	}
}
