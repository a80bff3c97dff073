// Stand-in for the company's Active Directory domain controller, so that UsuarioAD.Logar can run here.
// Not a directory server: it serves the accounts of usuarios.json under dc=coruja,dc=local, answers
// a simple bind with the account name and its password, and searches only on a connection bound as an account.
// Usage: node server.js [port]   (listens on 127.0.0.1, port 3890 when none is given)
const ldap = require('ldapjs');
const usuarios = require('./usuarios.json');

const base = 'dc=coruja,dc=local';
const porta = Number(process.argv[2] || 3890);
const autenticadas = new WeakSet();

const entradas = usuarios.map(function (usuario) {
    const attributes = Object.assign({ objectClass: ['top', 'person', 'user'] }, usuario);
    delete attributes.password;
    return { dn: ldap.parseDN('cn=' + usuario.sAMAccountName + ',' + base), attributes: attributes };
});

const server = ldap.createServer({ strictDN: false });

server.bind('', function (req, res, next) {
    const nome = String(req.dn);
    const usuario = usuarios.find(function (u) { return u.sAMAccountName.toLowerCase() === nome.toLowerCase(); });
    if (!usuario || usuario.password !== req.credentials) {
        return next(new ldap.InvalidCredentialsError());
    }
    autenticadas.add(req.connection);
    res.end();
    return next();
});

server.search(base, function (req, res, next) {
    if (!autenticadas.has(req.connection)) {
        return next(new ldap.InsufficientAccessRightsError('bind as an account before searching'));
    }
    entradas.forEach(function (entrada) {
        if ((entrada.dn.equals(req.dn) || entrada.dn.childOf(req.dn)) && req.filter.matches(entrada.attributes)) {
            res.send(entrada);
        }
    });
    res.end();
    return next();
});

server.listen(porta, '127.0.0.1', function () {
    console.log('LDAP stand-in listening at ' + server.url);
});
