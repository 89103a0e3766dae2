/*
 * Pulls the device's check-in configuration from the server and mirrors it into the local
 * database: one settings row plus visitor types, visitor locations, nationalities, check-in and
 * check-out agreements, questions and their question items. Execute resolves a CheckInConfigQuery
 * and sends the stored ETag. It returns false when the server answers Not Modified, true after a
 * full write, and throws SyncFailedException for any other status. Each child table is merged by
 * its key and saved in turn, with a cancellation check after each save, and the new ETag is
 * written only in the last save. The private Update methods each copy one server model onto one
 * row.
 */
using System;
using System.Data.Common;
using System.Linq;
using System.Threading;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using Xamarin.Essentials;
using CheckInConfig = DalnoZa.Data.Sql.CheckInConfig;

namespace DalnoZa.Data.Sync
{
    public class SyncCheckInConfig
    {
        /// <summary>
        /// Must be called off the main thread, because the query is awaited synchronously and the
        /// caller's thread is blocked for the whole request.
        /// </summary>
        public bool Execute(CancellationToken cancellationToken = default(CancellationToken))
        {
            // If we're running on the main thread, stop and complain loudly!
            if (MainThread.IsMainThread)
            {
                throw new Exception("Running sync on main thread is not allowed");
            }

            cancellationToken.ThrowIfCancellationRequested();

            using (var context = new DaldeVik())
            {
                // Only the first stored config row is read; its ETag, or null when no row exists
                // yet, is what gets sent as ETagIn.
                var existing = context.CheckInConfigs.FirstOrDefault();
                var query = ServiceLocator.Current.Resolve<CheckInConfigQuery>();
                query.ETagIn = existing?.ETag;
                // Blocks until the HTTP call finishes; ResponseStatusCode and Response are only
                // read after this returns.
                query.Execute().GetAwaiter().GetResult();

                // Not Modified means the stored config is current, so nothing is written and false
                // tells the caller that no change occurred.
                if (query.ResponseStatusCode == System.Net.HttpStatusCode.NotModified)
                {
                    return false;
                }

                // Any status other than OK or Not Modified aborts the sync before anything in the
                // database has been touched.
                if (query.ResponseStatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new SyncFailedException();
                }

                var model = query.Response;
                cancellationToken.ThrowIfCancellationRequested();

                // A row that belongs to another device id is deleted and replaced rather than
                // re-keyed; for example, stored Id 7 with DeviceId 9 removes row 7 and adds a new
                // row with Id 9.
                if (existing != null && existing.Id != model.DeviceId)
                {
                    context.CheckInConfigs.Remove(existing);
                    existing = null;
                }

                // Covers both a first run with no stored row and a row that was just removed for
                // belonging to another device.
                if (existing == null)
                {
                    existing = new CheckInConfig
                    {
                        Id = model.DeviceId
                    };

                    context.CheckInConfigs.Add(existing);
                }

                // This also copies the new ETag; the previous one is kept until every table is
                // written, so the next run sends the new ETag only after a complete update.
                var previousETag = existing.ETag;
                this.UpdateCheckInConfig(existing, model);
                // For a row created just above, previousETag is null, so a run that stops midway
                // leaves the row with no ETag and the next request sends none.
                existing.ETag = previousETag;
                // Saved before the child tables; if a later step is cancelled or fails, the stored
                // ETag is still the old one, so the next run fetches the full config again.
                context.SaveChanges();
                cancellationToken.ThrowIfCancellationRequested();

                // Map the Visitor Types entities to the Visitor Types rows.
                context.CheckInVisitorTypes.Merge(
                    model.CheckInVisitorTypes,
                    r => r.TypeId,
                    m => m.TypeId,
                    UpdateCheckInVisitorTypes
                );

                // Each child merge is saved on its own, so a cancellation after this point keeps
                // the visitor types already written.
                context.SaveChanges();
                cancellationToken.ThrowIfCancellationRequested();

                // Map the visitor locations entities to the  visitor locations rows.
                context.CheckInVisitorLocations.Merge(
                    model.CheckInVisitorLocations,
                    r => r.VisitorLocationId,
                    m => m.VisitorLocationId,
                    UpdateCheckInVisitorLocations
                );

                context.SaveChanges();
                cancellationToken.ThrowIfCancellationRequested();

                // Map the nationalities entities to the nationality rows.
                context.CheckInNationalities.Merge(
                    model.CheckInNationalities,
                    r => r.NationalityId,
                    m => m.NationalityId,
                    UpdateCheckInNationalities
                );

                context.SaveChanges();
                cancellationToken.ThrowIfCancellationRequested();

                // Map the checkin/out Agreements to the local tables
                var cins = model.CheckInAgreements.Select(a => new Tuple<AgreementType, CheckInConfigQuery.AgreementModel>(AgreementType.CheckIn, a));
                var couts = model.CheckOutAgreements.Select(a => new Tuple<AgreementType, CheckInConfigQuery.AgreementModel>(AgreementType.CheckOut, a));
                // ToList materialises the combined sequence once, so the merge works on a fixed
                // list rather than re-running both Select projections.
                var all = cins.Concat(couts).ToList();

                // Keys pair AgreementId with the agreement type, and Tuple compares by value, so
                // the same id in both lists stays two rows: id 5 in each gives (5, CheckIn) and
                // (5, CheckOut).
                context.CheckInAgreements.Merge(
                    all,
                    r => new Tuple<int, AgreementType>(r.AgreementId, r.AgreementType),
                    m => new Tuple<int, AgreementType>(m.Item2.AgreementId, m.Item1),
                    (r, m) => UpdateCheckInAgreement(r, m.Item2, m.Item1)
                );
                context.SaveChanges();
                cancellationToken.ThrowIfCancellationRequested();

                // Map the checkin questions to the local tables
                context.CheckInQuestions.Merge(
                    model.CheckInQuestions,
                    r => r.Id,
                    m => m.QuestionId,
                    UpdateCheckInQuestion
                );
                // Questions are saved before their items so that the loop below reads the merged
                // question rows from the database.
                context.SaveChanges();
                cancellationToken.ThrowIfCancellationRequested();

                // Items are grouped by QuestionId against the stored questions; a question with no
                // items gets an empty array, and an item whose QuestionId matches no stored
                // question is never applied.
                foreach (var question in context.CheckInQuestions)
                {
                    UpdateCheckInQuestionItems(
                        context,
                        question,
                        model.CheckInQuestionItems.Where(i => i.QuestionId == question.Id).ToArray()
                    );
                }
                // Only after every table has been merged does the row take the server's new ETag;
                // this final save also writes the question items.
                existing.ETag = model.ETag;
                context.SaveChanges();
            }

            return true;
        }

        /// <summary>
        /// Update question item.
        /// </summary>
        private void UpdateCheckInQuestionItems(DaldeVik context, CheckInQuestion row, CheckInConfigQuery.QuestionItemModel[] checkInQuestionItems)
        {
            // Loading the collection first lets the merge compare against the items currently
            // stored for this question.
            context.Entry(row)
                .Collection(s => s.CheckInQuestionItems)
                .Load();

            // Items are matched by Id against QuestionItemId. The lookup uses Find on the whole
            // CheckInQuestionItems set, so an existing item row can be found by its key even when
            // it is not in this question's loaded collection.
            row.CheckInQuestionItems.MergeRelationships(
                checkInQuestionItems,
                r1 => r1.Id,
                m1 => m1.QuestionItemId,
                k => context.CheckInQuestionItems.Find(k),
                (r1, m1) =>
                {
                    r1.Id = m1.QuestionItemId;
                    r1.Number = m1.Number;
                    r1.Question = m1.Question;
                    r1.Order = m1.Order;
                    // The integer id is cast without a range check, so an id that AnswerType does
                    // not define is stored as that raw number.
                    r1.AnswerType = (AnswerType)m1.AnswerTypeId;
                    r1.Mandatory = m1.Mandatory;
                    r1.OnlyEnabledIfPrevItemAnswerMatches = m1.OnlyEnabledIfPrevItemAnswerMatches;
                    r1.OnlyEnabledIfPrevItemAnswerMatches_Value = m1.OnlyEnabledIfPrevItemAnswerMatches_Value;
                    r1.MandatoryIfPrevItemAnswerMatches = m1.MandatoryIfPrevItemAnswerMatches;
                    r1.MandatoryIfPrevItemAnswerMatches_Value = m1.MandatoryIfPrevItemAnswerMatches_Value;
                    r1.FlaggedAnswer = m1.FlaggedAnswer;
                    r1.PlaceholderText = m1.PlaceholderText;
                }
            );
        }

        /// <summary>
        /// Copies every server setting onto the row, including ETag, which Execute holds back until
        /// the end of the run.
        /// </summary>
        private void UpdateCheckInConfig(CheckInConfig row, CheckInConfigQuery.ResponseModel model)
        {
            // By the time this runs, Id already equals DeviceId, because Execute either kept a
            // matching row or created one with that id.
            row.Id = model.DeviceId;
            row.Name = model.Name;
            row.CheckInTitle = model.CheckInTitle;
            row.CheckOutTitle = model.CheckOutTitle;
            row.ThemeName = model.ThemeName;
            row.UseNewDesign = model.UseNewDesign;
            row.Logo = model.Logo;
            row.BackgroundImage = model.BackgroundImage;
            row.BackgroundColor = model.BackgroundColor;
            row.TextColor = model.TextColor;
            row.HomeWelcomeText = model.HomeWelcomeText;
            row.CheckInEnabled = model.CheckInEnabled;
            row.CheckInText = model.CheckInText;
            row.CheckInSelfServiceEnabled = model.CheckInSelfServiceEnabled;
            row.CheckInSelfServiceText = model.CheckInSelfServiceText;
            row.CheckInSelfServiceHostSearchEnabled = model.CheckInSelfServiceHostSearchEnabled;
            row.CheckInQuestionsEnabled = model.CheckInQuestionsEnabled;
            row.CheckInQuestionGroupID = model.CheckInQuestionGroupId;
            row.CheckInAgreementEnabled = model.CheckInAgreementEnabled;
            row.CheckInAgreementGroupID = model.CheckInAgreementGroupId;
            row.CheckInVehicleRegEnabled = model.CheckInVehicleRegEnabled;
            row.CheckInPhotoEnabled = model.CheckInPhotoEnabled;
            row.CheckInManualBadgeNoEnabled = model.CheckInManualBadgeNoEnabled;
            row.CheckInSignatureEnabled = model.CheckInSignatureEnabled;
            row.CheckInSignatureText = model.CheckInSignatureText;
            row.CheckInBadgePrintEnabled = model.CheckInBadgePrintEnabled;
            row.CheckInCompletedText = model.CheckInCompletedText;
            row.CheckOutEnabled = model.CheckOutEnabled;
            row.CheckOutText = model.CheckOutText;
            row.CheckOutBadgeReturnEnabled = model.CheckOutBadgeReturnEnabled;
            row.CheckOutBadgeReturnTitle = model.CheckOutBadgeReturnTitle;
            row.CheckOutBadgeReturnText = model.CheckOutBadgeReturnText;
            row.CheckOutBadgeReturnInstructions = model.CheckOutBadgeReturnInstructions;
            row.CheckOutAgreementEnabled = model.CheckOutAgreementEnabled;
            row.CheckOutAgreementGroupID = model.CheckOutAgreementGroupId;
            row.CheckOutSignatureEnabled = model.CheckOutSignatureEnabled;
            row.CheckOutSignatureText = model.CheckOutSignatureText;
            row.CheckOutCompletedText = model.CheckOutCompletedText;
            row.ReportToReceptionText = model.ReportToReceptionText;
            row.BadgeHTML = model.BadgeHTML;
            row.BadgePreviewWidthPixels = model.BadgePreviewWidthPixels;
            row.BadgePreviewHeightPixels = model.BadgePreviewHeightPixels;
            row.TimeoutSeconds = model.TimeoutSeconds;
            row.CheckForUpdates = model.CheckForUpdates;
            row.VisitorLocationsEnabled = model.VisitorLocationsEnabled;
            row.VisitorLocationsCustomText = model.CheckInVisitorLocationsCustomText;
            row.VisitorTypesEnabled = model.VisitorTypesEnabled;
            row.VisitorLocationsMandatory = model.CheckInVisitorLocationsMandatory;
            row.CheckInAssistanceRequired = model.CheckInAssistanceRequired;
            row.CheckInAssistanceCompletedText = model.CheckInAssistanceCompletedText;
            row.WaitAtReceptionText = model.WaitAtReceptionText;
            row.ETag = model.ETag;
            row.CheckInQrEnabled = model.CheckInQrEnabled;
            row.CheckInBadgeAutoNumberEnabled = model.CheckInBadgeAutoNumberEnabled;
            row.CheckInSelfServiceEmailEnabled = model.CheckInSelfServiceEmailEnabled;
            row.CheckInSelfServiceEmailMandatory = model.CheckInSelfServiceEmailMandatory;
            row.CheckInSelfServiceNationalityEnabled = model.CheckInSelfServiceNationalityEnabled;
            row.CheckInSelfServiceNationalityMandatory = model.CheckInSelfServiceNationalityMandatory;
            row.CheckInReceptionNationalityEnabled = model.CheckInReceptionNationalityEnabled;
            row.CheckInSelfServiceCitizenshipEnabled = model.CheckInSelfServiceCitizenshipEnabled;
            row.CheckInSelfServiceCitizenshipMandatory = model.CheckInSelfServiceCitizenshipMandatory;
            row.CheckInReceptionCitizenshipEnabled = model.CheckInReceptionCitizenshipEnabled;
        }

        /// <summary>
        /// The type comes from which server list the model was taken from, not from the model
        /// itself.
        /// </summary>
        private void UpdateCheckInAgreement(CheckInAgreement row, CheckInConfigQuery.AgreementModel model, AgreementType agreementType)
        {
            row.AgreementId = model.AgreementId;
            row.AgreementType = agreementType;
            row.Title = model.Title;
            row.URL = model.Url;
            row.AgreeText = model.AgreeText;
            row.AgreeToContinue = model.AgreeToContinue;
            row.DisplayOrder = model.DisplayOrder;
        }

        /// <summary>
        /// Id takes the server's QuestionId, the same key Execute uses to match rows and to group
        /// question items.
        /// </summary>
        private void UpdateCheckInQuestion(CheckInQuestion row, CheckInConfigQuery.QuestionModel model)
        {
            row.Id = model.QuestionId;
            row.Number = model.Number;
            row.Question = model.Question;
            row.DisplayQuestion = model.DisplayQuestion;
            row.Order = model.Order;
            row.AnswerType = (AnswerType)model.AnswerTypeId;
            row.Mandatory = model.Mandatory;
            row.FlaggedAnswer = model.FlaggedAnswer;
        }

        private void UpdateCheckInVisitorLocations(CheckInVisitorLocation row, CheckInConfigQuery.VisitorLocationsModel model)
        {
            row.VisitorLocationId = model.VisitorLocationId;
            row.VisitorLocationName = model.VisitorLocationName;
        }

        private void UpdateCheckInVisitorTypes(CheckInVisitorType row, CheckInConfigQuery.VisitorTypesModel model)
        {
            row.TypeId = model.TypeId;
            row.Name = model.Name;
        }

        private void UpdateCheckInNationalities(CheckInNationality row, CheckInConfigQuery.NationalityModel model)
        {
            row.NationalityId = model.NationalityId;
            row.Nationality = model.Nationality;
            row.DisplayOrder = model.DisplayOrder;
        }
    }
}
