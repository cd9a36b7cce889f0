/*
 * Names the accounts' string localizer, IStringLocalizer<ComptesTranslation>.
 */
namespace MyApp.Comptes.StdSharedPlugin.App.Translations;

public class ComptesTranslation;
