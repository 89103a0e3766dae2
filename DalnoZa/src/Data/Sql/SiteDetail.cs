/*
 * Entity Framework entity holding one site's settings, keyed by the same Id as its Site so that
 * each site has at most one detail row. It links optionally to a time zone and a currency, and
 * keeps a comma-separated team list along with many boolean and integer setting columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    public class SiteDetail
	{
		/// <summary>
		/// The Id is supplied by the caller rather than generated by the database, because it must
		/// equal the Id of an existing Site.
		/// </summary>
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int Id { get; set; }

		/// <summary>
		/// The nullable key makes the time zone optional, so a detail row can exist with no
		/// TimeZone row behind it.
		/// </summary>
		public int? TimeZoneId { get; set; }
		public TimeZone TimeZone { get; set; }

		/// <summary>
		/// The currency is optional in the same way, through its nullable key.
		/// </summary>
		public int? CurrencyId { get; set; }
		public Currency Currency { get; set; }

		public DateTime? LastUpdateTime { get; set; }

		// Denormalised from WebApp DB... The webapp sends a CSV of TeamId strings.
		//
		// If a single user is part of multiple teams, an individual booking can
		// then show multiple colours based on each matching team id.
		public string TeamsUserIsPartOf { get; set; }


		/// <summary>
		/// This points the Site navigation at Id, so the primary key doubles as the foreign key and
		/// the relation is one-to-one.
		/// </summary>
		[ForeignKey("Id")]
		public Site Site { get; set; }

		public bool SettingRoomAttendeesDefaultToOne { get; set; }

		public bool SettingCostCodeDisplayRooms { get; set; }
		public bool SettingCostCodeMandatoryRooms { get; set; }
		public bool SettingCostCodeDisplayDesks { get; set; }
		public bool SettingCostCodeMandatoryDesks { get; set; }
		public bool SettingCostCodeDisplayParking { get; set; }
		public bool SettingCostCodeMandatoryParking { get; set; }
		public string SettingCostCodeText { get; set; }

		public bool SettingProjectCodeDisplay { get; set; }
		public bool SettingProjectCodeMandatory { get; set; }

		public bool SettingDivisionDisplayRooms { get; set; }
		public bool SettingDivisionMandatoryRooms { get; set; }
		public bool SettingDivisionDisplayDesks { get; set; }
		public bool SettingDivisionMandatoryDesks { get; set; }
		public bool SettingDivisionDisplayParking { get; set; }
		public bool SettingDivisionMandatoryParking { get; set; }

		public bool SettingBookingTypeDisplay { get; set; }
		public bool SettingBookingTypeMandatory { get; set; }

		public bool SettingMeetingTitleMandatory { get; set; }
		public bool SettingManualColorBands { get; set; }

		public bool SettingVehicleRegMandatory { get; set; }
		public bool SettingVehicleRegDisable { get; set; }
		public bool SettingVehicleMakeDisable { get; set; }
		public bool SettingVehicleModelDisable { get; set; }

		public bool SettingShowDisabledRooms { get; set; }
		public bool SettingShowDisabledDesks { get; set; }
		public bool SettingShowDisabledParkingSpaces { get; set; }
		public bool SettingShowElectricCharging { get; set; }

		public bool SettingHidePrivate { get; set; }

		public bool SettingShowQrCode { get; set; }

        public bool Setting_DeskAssignmentEnabled { get; set; }
        /// <summary>
        /// Integer settings have no unit or range enforced here, and zero or negative values are
        /// stored as given.
        /// </summary>
        public int Setting_RoomSuggestedBookingLength { get; set; }
        public int Setting_DeskSuggestedBookingLength { get; set; }
        /// <summary>
        /// The half-day and full-day restrictions are independent flags, and nothing in this class
        /// stops both from being true at once.
        /// </summary>
        public bool Setting_DeskRestrictToHalfDays { get; set; }
        public bool Setting_DeskRestrictToFullDays { get; set; }
        public int  Setting_HalfDaySplit { get; set; }


        public bool Setting_MobileQRCheckInOnly { get; set; }

		public bool Setting_ServiceNowEnabled { get; set; }

		public bool Setting_AutoCreateTeamsMeetings { get; set; }
		public bool Setting_CreateTeamsMeetings { get; set; }

		public bool Setting_AssignedPinColourScheme { get; set; }

		/// <summary>
		/// The ETag is stored as opaque text, and nothing in this class compares or updates it.
		/// </summary>
		public string ETag { get; set; }

		// Old/unused

		[Obsolete("Use SettingCostCodeDisplayRooms, SettingCostCodeDisplayDesks, SettingCostCodeDisplayParking instead")]
		public bool SettingCostCodeDisplay { get; set; }
		[Obsolete("Use SettingDivisionMandatoryRooms, SettingDivisionMandatoryDesks, SettingDivisionMandatoryParking instead")]
		public bool SettingCostCodeMandatory { get; set; }
	}
}
