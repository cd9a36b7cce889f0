/*
 * Asks EliminarCompteReqHandler to delete one account of a company.
 */
using MediatR;
using MyApp.Comptes.StdGridPlugin.Data.Responses;
using MyApp.Common.Wrapper;

namespace MyApp.Comptes.StdGridPlugin.Data.Requests;

public class EliminarCompteReq : IRequest<Result<EliminarCompteRes>>
{
	public string CodiEmpresa { get; set; } = "";
	public string CodiCompte { get; set; } = "";
}
