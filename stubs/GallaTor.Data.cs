// Stand-in for the GallaTor framework's Dapper transaction interface, which no registry serves; no
// member of it is called.
namespace GallaTor.Data;

public interface IDapperDbTransaction;
