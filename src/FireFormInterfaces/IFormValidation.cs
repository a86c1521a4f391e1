using System.Collections.Generic;

namespace FireFormInterfaces;

public interface IFormValidation
{
    /// <summary>
    /// Runs every rule of the form and returns one result per failing field. An empty list means
    /// the form is valid.
    /// </summary>
    List<ValidatorResult> Validate();
}
