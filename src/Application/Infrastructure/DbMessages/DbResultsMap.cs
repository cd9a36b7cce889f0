/*
 * Maps a db result to its message key: a positive count of saved entries, 0 (nothing found or
 * saved) or a negative result (a database error). The keys are Catalan text, shown as they are
 * when no translation exists.
 */
namespace MyApp.Application.Infrastructure.DbMessages;

public static class DbResultsMap
{
	public static string GetDbMessageMap(int dbResult) => dbResult switch
	{
		> 0 => "Operació realitzada correctament",
		0 => "No s'ha trobat el registre o no s'ha desat cap canvi",
		_ => "Error de la base de dades"
	};
}
